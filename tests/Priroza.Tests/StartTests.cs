/*
 * Opens the main window and checks that its split container and machine tree are placed on it and
 * sized, with one tree node under the root per App.Specs entry.
 */
using System.Windows.Forms;
using Xunit;

namespace priroza.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowOpensWithPanelsAndTree()
		{
			var main = App.Open();
			try {
				var split = Ui.Get<SplitContainer>( main, "splitContainer2" );
				var tree = Ui.Get<TreeView>( main, "treeMachineView" );
				// Runs on the UI thread that owns the controls, and Ui.Run rethrows any failed
				// assertion on the test thread.
				Ui.Run( () => {
					Assert.True( main.Visible );
					Assert.Same( main, split.Parent );
					Assert.Same( main, tree.Parent );
					Assert.True( split.Panel1.Width > 0 && split.Panel2.Height > 0 );
					Assert.Equal( App.Specs.Length, tree.Nodes[0].Nodes.Count );
				} );
			}
			finally { App.Close( main ); }
		}
	}
}
