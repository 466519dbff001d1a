namespace Scheduler{
	using System.Windows.Forms;

	public partial class frmRoomManagement : System.Windows.Forms.Form
	{
		private Button button1;
		private Button button2;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private System.Windows.Forms.Panel panel1;
		private ImageList imageList1;
		private TreeView RoomsTree;
		private TextBox RoomCapacity;
		private Label label8;
		private Label label6;
		private Label label5;
		private TextBox RoomName;
		private TextBox RoomCode;
		private Label label1;
		private TextBox RoomDescription;
		private Label label7;
		private ComboBox RoomType;
		private Button button3;
	}
}
