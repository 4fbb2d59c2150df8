namespace priroza
{
	partial class Priroza
	{
		/// <summary>
		/// 必要なデザイナ変数です。Dispose は Priroza.Csv_SR90.cs にあります。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.treeMachineView = new System.Windows.Forms.TreeView();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.imageList1 = new System.Windows.Forms.ImageList( this.components );
			this.serialPort1 = new LineSerialPort( this.components );
			this.timer_Graph = new System.Windows.Forms.Timer( this.components );
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeMachineView
			// 
			this.treeMachineView.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeMachineView.HideSelection = false;
			this.treeMachineView.Name = "treeMachineView";
			this.treeMachineView.Size = new System.Drawing.Size( 200, 900 );
			this.treeMachineView.TabIndex = 0;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer2.Size = new System.Drawing.Size( 1040, 900 );
			this.splitContainer2.SplitterDistance = 760;
			this.splitContainer2.TabIndex = 1;
			this.splitContainer2.Panel1.AutoScroll = true;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size( 16, 16 );
			// 
			// timer_Graph
			// 
			this.timer_Graph.Interval = 1000;
			this.timer_Graph.Tick += new System.EventHandler( this.timer_Graph_Tick );
			// 
			// Priroza
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size( 1240, 900 );
			this.Controls.Add( this.splitContainer2 );
			this.Controls.Add( this.treeMachineView );
			this.Name = "Priroza";
			this.Text = "Priroza";
			this.splitContainer2.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.TreeView treeMachineView;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.ImageList imageList1;
		private LineSerialPort serialPort1;
		private System.Windows.Forms.Timer timer_Graph;
	}
}
