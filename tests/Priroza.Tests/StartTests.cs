using System.Windows.Forms;
using Xunit;

namespace priroza.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowOpensWithPanelsAndTree()
		{
			Ui.Run( () => {
				var main = new Priroza();
				main.Show();
				Application.DoEvents();
				var split = Ui.Get<SplitContainer>( main, "splitContainer2" );
				var tree = Ui.Get<TreeView>( main, "treeMachineView" );
				Assert.True( main.Visible );
				Assert.Same( main, split.Parent );
				Assert.Same( main, tree.Parent );
				Assert.True( split.Panel1.Width > 0 && split.Panel2.Height > 0 );
				main.Close();
			} );
		}
	}
}
