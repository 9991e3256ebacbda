/*
 * Edits the layout of a printed form in a dialog window. LoadTemplateData parses template text
 * into TemplateInfo and fills its sample text from EnvInfo and DocData, so those two fields must
 * be set first. LoadHeaderData must come after it, because LoadTemplateData replaces TemplateData
 * with a new instance. The paint handler draws EditDataList to scale on pictureBox1 and records
 * the page rectangle in LabelRect, which the mouse handlers use to turn screen points back into
 * template units for selecting, moving and resizing. Check boxes listed in DataIndexTable switch
 * named data items on and off. A list view shows only the lines, rectangles and free texts added
 * here, and only those can be deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace LordeVex
{
	public class TemplateEditor : Form
	{
		private IContainer components;
		private ToolStripMenuItem toolStripMenuItem3_edit;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem toolStripMenuItem3_delete;
		private ContextMenuStrip contextMenuStrip3;
		private ToolStripMenuItem toolStripMenuItem1_delete;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem toolStripMenuItem1_edit;
		private ToolStripMenuItem ToolStripMenuItem1_Front;
		private ToolStripMenuItem ToolStripMenuItem1_Forward;
		private ToolStripMenuItem ToolStripMenuItem1_Back;
		private ToolStripMenuItem ToolStripMenuItem1_Bottom;
		private PictureBox pictureBox1;
		private Label label7;
		private CheckBox checkBox200;
		private CheckBox checkBox219;
		private CheckBox checkBox218;
		private ListView ObjectListView;
		private CheckBox checkBox217;
		private CheckBox checkBox216;
		private Button button_grid;
		private CheckBox checkBox215;
		private ToolStripMenuItem ToolStripMenuItem_Bottom;
		private ToolStripMenuItem ToolStripMenuItem2_Back;
		private ContextMenuStrip contextMenuStrip4;
		private ToolStripMenuItem toolStripMenuItem4_Front;
		private ToolStripMenuItem toolStripMenuItem4_Forward;
		private ToolStripMenuItem toolStripMenuItem4_Back;
		private ToolStripMenuItem toolStripMenuItem4_Bottom;
		private ToolStripMenuItem ToolStripMenuItem2_Forward;
		private ToolStripMenuItem ToolStripMenuItem2_Front;
		private Button button_add_rect;
		private ContextMenuStrip contextMenuStrip2;
		private ToolStripMenuItem toolStripMenuItem2_edit;
		private ToolStripSeparator toolStripSeparator2;
		private Button button_add_line;
		private CheckBox checkBox220;
		private Button button_add_text;
		private Panel panel3;
		private CheckBox checkBox214;
		private CheckBox checkBox213;
		private CheckBox checkBox211;
		private CheckBox checkBox210;
		private CheckBox checkBox209;
		private CheckBox checkBox208;
		private CheckBox checkBox207;
		private CheckBox checkBox206;
		private CheckBox checkBox205;
		private CheckBox checkBox204;
		private CheckBox checkBox203;
		private CheckBox checkBox202;
		private CheckBox checkBox201;
		private CheckBox checkBox002;
		private CheckBox checkBox003;
		private CheckBox checkBox001;
		private Label label4;
		private CheckBox checkBox118;
		private Label label3;
		private Label label5;
		private Label label2;
		private CheckBox checkBox112;
		private Panel panel1;
		private Label label1;
		private Label label6;
		private CheckBox checkBox100;
		private CheckBox checkBox111;
		private Panel panel2;
		private CheckBox checkBox110;
		private Button button_save;
		private Button button_close;
		private CheckBox checkBox199;
		private CheckBox checkBox101;
		private CheckBox checkBox102;
		private CheckBox checkBox103;
		private CheckBox checkBox104;
		private CheckBox checkBox109;
		private CheckBox checkBox105;
		private CheckBox checkBox108;
		private CheckBox checkBox107;
		private CheckBox checkBox106;
		private CheckBox checkBox117;
		private CheckBox checkBox116;
		private CheckBox checkBox115;
		private CheckBox checkBox114;
		private CheckBox checkBox113;

		/// <summary>
		/// Read by the Load handler to restore the window placement, written back by FormClosing,
		/// and read by CreateFrameText for the own-company sample text. It must be set before the
		/// form loads.
		/// </summary>
		public TypeOfEnvironment6 EnvInfo;

		/// <summary>
		/// The layout being edited. EditDataList order is what the Front, Forward, Back and Bottom
		/// commands rearrange, and newly added objects are inserted at index 0.
		/// </summary>
		public TemplateInfo TemplateData;

		/// <summary>
		/// When this is Zyuryo, CreateFrameText leaves out the address-stamp branch and the company
		/// stamp, and always writes the real own-company text.
		/// </summary>
		public LayoutFormatType LayoutType;

		/// <summary>
		/// Supplies the customer fields that CreateFrameText writes as sample text.
		/// </summary>
		public TypeOfDocument5 DocData;

		private string txtPrtTitle;

		private string txtPrtComment;

		/// <summary>
		/// Chooses the edit height passed to SetEditHegtht in LoadTemplateData: below 4 gives 100,
		/// exactly 4 gives 148.5, and anything above gives 130.
		/// </summary>
		public int DataType;

		/// <summary>
		/// The page rectangle in pictureBox1 pixels, rebuilt on every paint. The mouse handlers
		/// divide by it to get template units, so they see the page as it was last painted.
		/// </summary>
		private RectangleF LabelRect;

		/// <summary>
		/// The currently selected object, or null. The paint, mouse, check box, list view and menu
		/// handlers all read and write it.
		/// </summary>
		private BasedObj SelectObj;

		/// <summary>
		/// The mouse position at the previous MouseMove. A body move without grid snapping offsets
		/// the object by the difference from this point.
		/// </summary>
		private Point PrevPos;

		/// <summary>
		/// -1 means no drag is in progress. 4 means the whole object is being moved. Any other
		/// value comes from Utils.CheckHandle and picks the handle being dragged; MouseMove acts on
		/// 0, 2, 3, 5, 6, 8, 9 and 10.
		/// </summary>
		private int MoveHandle;

		/// <summary>
		/// Width divided by height of the selected frame when the drag began. CheckSize uses it to
		/// keep the proportions while resizing.
		/// </summary>
		private float BaseRatio;

		/// <summary>
		/// The selected object's Position when the drag began. A snapped move is computed from this
		/// rectangle plus the total mouse offset.
		/// </summary>
		private RectangleF StratRect;

		/// <summary>
		/// The mouse position when the drag began, paired with StratRect for snapped moves.
		/// </summary>
		private Point StartPos;

		/// <summary>
		/// Grid settings: display, snap, spacing in template units, and colour. They start as
		/// hidden, no snap, 10 and gray, and change only through the GridSetting dialog.
		/// </summary>
		private bool settingdata_GridDisp;

		private bool settingdata_GridFit;

		private int settingdata_GridWidth;

		private Color settingdata_GridColor;

		/// <summary>
		/// Raised while UpdateAllCehck writes the two "all" check boxes. Their handlers return
		/// early while it is set, so the group boxes are not overwritten in turn.
		/// </summary>
		private bool DialbleProc;

		/// <summary>
		/// One entry per data check box. It ties the box's title, the template keyword, the control
		/// name and the group number together.
		/// </summary>
		private TemplateEditor.ControlInfo[] DataIndexTable;

		/// <summary>
		/// Pairs of template keyword and display title. The keywords match the last lines that
		/// CreateFrameText emits.
		/// </summary>
		private string[,] Key2Title;

		/// <summary>
		/// Disposes the container that owns the context menus, then the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places every control and wires the event handlers. contextMenuStrip1 holds
		/// edit, delete and stacking order for added objects. contextMenuStrip2 holds edit and
		/// stacking order for fixed texts. contextMenuStrip4 holds stacking order only.
		/// contextMenuStrip3 sits on the list view and holds edit and delete. KeyPreview is on so
		/// the form's KeyDown sees the Delete key even when a child control has focus.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(TemplateEditor));
			this.toolStripMenuItem3_edit = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripMenuItem3_delete = new ToolStripMenuItem();
			this.contextMenuStrip3 = new ContextMenuStrip(this.components);
			this.toolStripMenuItem1_delete = new ToolStripMenuItem();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.toolStripMenuItem1_edit = new ToolStripMenuItem();
			this.ToolStripMenuItem1_Front = new ToolStripMenuItem();
			this.ToolStripMenuItem1_Forward = new ToolStripMenuItem();
			this.ToolStripMenuItem1_Back = new ToolStripMenuItem();
			this.ToolStripMenuItem1_Bottom = new ToolStripMenuItem();
			this.pictureBox1 = new PictureBox();
			this.label7 = new Label();
			this.checkBox200 = new CheckBox();
			this.checkBox219 = new CheckBox();
			this.checkBox218 = new CheckBox();
			this.ObjectListView = new ListView();
			this.checkBox217 = new CheckBox();
			this.checkBox216 = new CheckBox();
			this.button_grid = new Button();
			this.checkBox215 = new CheckBox();
			this.ToolStripMenuItem_Bottom = new ToolStripMenuItem();
			this.ToolStripMenuItem2_Back = new ToolStripMenuItem();
			this.contextMenuStrip4 = new ContextMenuStrip(this.components);
			this.toolStripMenuItem4_Front = new ToolStripMenuItem();
			this.toolStripMenuItem4_Forward = new ToolStripMenuItem();
			this.toolStripMenuItem4_Back = new ToolStripMenuItem();
			this.toolStripMenuItem4_Bottom = new ToolStripMenuItem();
			this.ToolStripMenuItem2_Forward = new ToolStripMenuItem();
			this.ToolStripMenuItem2_Front = new ToolStripMenuItem();
			this.button_add_rect = new Button();
			this.contextMenuStrip2 = new ContextMenuStrip(this.components);
			this.toolStripMenuItem2_edit = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.button_add_line = new Button();
			this.checkBox220 = new CheckBox();
			this.button_add_text = new Button();
			this.panel3 = new Panel();
			this.checkBox214 = new CheckBox();
			this.checkBox213 = new CheckBox();
			this.checkBox211 = new CheckBox();
			this.checkBox210 = new CheckBox();
			this.checkBox209 = new CheckBox();
			this.checkBox208 = new CheckBox();
			this.checkBox207 = new CheckBox();
			this.checkBox206 = new CheckBox();
			this.checkBox205 = new CheckBox();
			this.checkBox204 = new CheckBox();
			this.checkBox203 = new CheckBox();
			this.checkBox202 = new CheckBox();
			this.checkBox201 = new CheckBox();
			this.checkBox002 = new CheckBox();
			this.checkBox003 = new CheckBox();
			this.checkBox001 = new CheckBox();
			this.label4 = new Label();
			this.checkBox118 = new CheckBox();
			this.label3 = new Label();
			this.label5 = new Label();
			this.label2 = new Label();
			this.checkBox112 = new CheckBox();
			this.panel1 = new Panel();
			this.label1 = new Label();
			this.label6 = new Label();
			this.checkBox100 = new CheckBox();
			this.checkBox111 = new CheckBox();
			this.panel2 = new Panel();
			this.checkBox117 = new CheckBox();
			this.checkBox116 = new CheckBox();
			this.checkBox115 = new CheckBox();
			this.checkBox114 = new CheckBox();
			this.checkBox113 = new CheckBox();
			this.checkBox109 = new CheckBox();
			this.checkBox105 = new CheckBox();
			this.checkBox108 = new CheckBox();
			this.checkBox107 = new CheckBox();
			this.checkBox106 = new CheckBox();
			this.checkBox101 = new CheckBox();
			this.checkBox102 = new CheckBox();
			this.checkBox103 = new CheckBox();
			this.checkBox104 = new CheckBox();
			this.checkBox199 = new CheckBox();
			this.checkBox110 = new CheckBox();
			this.button_save = new Button();
			this.button_close = new Button();
			this.contextMenuStrip3.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			this.contextMenuStrip4.SuspendLayout();
			this.contextMenuStrip2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			base.SuspendLayout();
			this.toolStripMenuItem3_edit.Name = "toolStripMenuItem3_edit";
			this.toolStripMenuItem3_edit.Size = new System.Drawing.Size(98, 22);
			this.toolStripMenuItem3_edit.Text = "設定";
			this.toolStripMenuItem3_edit.Click += new System.EventHandler(this.toolStripMenuItem_edit_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(126, 6);
			this.toolStripMenuItem3_delete.Name = "toolStripMenuItem3_delete";
			this.toolStripMenuItem3_delete.Size = new System.Drawing.Size(98, 22);
			this.toolStripMenuItem3_delete.Text = "削除";
			this.toolStripMenuItem3_delete.Click += new System.EventHandler(this.toolStripMenuItem_delete_Click);
			this.contextMenuStrip3.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripMenuItem3_edit,
				this.toolStripMenuItem3_delete
			});
			this.contextMenuStrip3.Name = "contextMenuStrip3";
			this.contextMenuStrip3.Size = new System.Drawing.Size(99, 48);
			this.toolStripMenuItem1_delete.Name = "toolStripMenuItem1_delete";
			this.toolStripMenuItem1_delete.Size = new System.Drawing.Size(129, 22);
			this.toolStripMenuItem1_delete.Text = "削除";
			this.toolStripMenuItem1_delete.Click += new System.EventHandler(this.toolStripMenuItem_delete_Click);
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripMenuItem1_edit,
				this.toolStripMenuItem1_delete,
				this.toolStripSeparator1,
				this.ToolStripMenuItem1_Front,
				this.ToolStripMenuItem1_Forward,
				this.ToolStripMenuItem1_Back,
				this.ToolStripMenuItem1_Bottom
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(130, 142);
			this.toolStripMenuItem1_edit.Name = "toolStripMenuItem1_edit";
			this.toolStripMenuItem1_edit.Size = new System.Drawing.Size(129, 22);
			this.toolStripMenuItem1_edit.Text = "設定";
			this.toolStripMenuItem1_edit.Click += new System.EventHandler(this.toolStripMenuItem_edit_Click);
			this.ToolStripMenuItem1_Front.Name = "ToolStripMenuItem1_Front";
			this.ToolStripMenuItem1_Front.Size = new System.Drawing.Size(129, 22);
			this.ToolStripMenuItem1_Front.Text = "一番前へ";
			this.ToolStripMenuItem1_Front.Click += new System.EventHandler(this.ToolStripMenuItem_Front_Click);
			this.ToolStripMenuItem1_Forward.Name = "ToolStripMenuItem1_Forward";
			this.ToolStripMenuItem1_Forward.Size = new System.Drawing.Size(129, 22);
			this.ToolStripMenuItem1_Forward.Text = "前へ";
			this.ToolStripMenuItem1_Forward.Click += new System.EventHandler(this.ToolStripMenuItem_Forward_Click);
			this.ToolStripMenuItem1_Back.Name = "ToolStripMenuItem1_Back";
			this.ToolStripMenuItem1_Back.Size = new System.Drawing.Size(129, 22);
			this.ToolStripMenuItem1_Back.Text = "後ろへ";
			this.ToolStripMenuItem1_Back.Click += new System.EventHandler(this.ToolStripMenuItem_Back_Click);
			this.ToolStripMenuItem1_Bottom.Name = "ToolStripMenuItem1_Bottom";
			this.ToolStripMenuItem1_Bottom.Size = new System.Drawing.Size(129, 22);
			this.ToolStripMenuItem1_Bottom.Text = "一番後ろへ";
			this.ToolStripMenuItem1_Bottom.Click += new System.EventHandler(this.ToolStripMenuItem_Bottom_Click);
			this.pictureBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.pictureBox1.BackColor = Color.White;
			this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox1.Location = new Point(12, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(949, 401);
			this.pictureBox1.TabIndex = 37;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseMove += new MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.MouseDoubleClick += new MouseEventHandler(this.pictureBox1_MouseDoubleClick);
			this.pictureBox1.Resize += new EventHandler(this.pictureBox1_Resize);
			this.pictureBox1.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
			this.pictureBox1.MouseUp += new MouseEventHandler(this.pictureBox1_MouseUp);
			this.label7.AutoSize = true;
			this.label7.Location = new Point(147, 8);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(205, 12);
			this.label7.TabIndex = 1;
			this.label7.Text = "内容はお取引先情報画面で変更できます";
			this.checkBox200.AutoSize = true;
			this.checkBox200.Location = new Point(8, 8);
			this.checkBox200.Name = "checkBox200";
			this.checkBox200.Size = new System.Drawing.Size(123, 16);
			this.checkBox200.TabIndex = 0;
			this.checkBox200.Text = "お取引先情報すべて";
			this.checkBox200.UseVisualStyleBackColor = true;
			this.checkBox200.CheckedChanged += new EventHandler(this.checkBox200_CheckedChanged);
			this.checkBox219.AutoSize = true;
			this.checkBox219.Location = new Point(218, 123);
			this.checkBox219.Name = "checkBox219";
			this.checkBox219.Size = new System.Drawing.Size(48, 16);
			this.checkBox219.TabIndex = 19;
			this.checkBox219.Text = "備考";
			this.checkBox219.UseVisualStyleBackColor = true;
			this.checkBox219.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox218.AutoSize = true;
			this.checkBox218.Location = new Point(218, 101);
			this.checkBox218.Name = "checkBox218";
			this.checkBox218.Size = new System.Drawing.Size(65, 16);
			this.checkBox218.TabIndex = 18;
			this.checkBox218.Text = "コメント４";
			this.checkBox218.UseVisualStyleBackColor = true;
			this.checkBox218.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.ObjectListView.AllowDrop = true;
			this.ObjectListView.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.ObjectListView.BorderStyle = BorderStyle.FixedSingle;
			this.ObjectListView.ContextMenuStrip = this.contextMenuStrip3;
			this.ObjectListView.FullRowSelect = true;
			this.ObjectListView.HeaderStyle = ColumnHeaderStyle.None;
			this.ObjectListView.LabelWrap = false;
			this.ObjectListView.Location = new Point(807, 456);
			this.ObjectListView.MultiSelect = false;
			this.ObjectListView.Name = "ObjectListView";
			this.ObjectListView.Size = new System.Drawing.Size(156, 205);
			this.ObjectListView.TabIndex = 9;
			this.ObjectListView.TileSize = new System.Drawing.Size(110, 23);
			this.ObjectListView.UseCompatibleStateImageBehavior = false;
			this.ObjectListView.View = View.Tile;
			this.ObjectListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.ObjectListView_ItemSelectionChanged);
			this.checkBox217.AutoSize = true;
			this.checkBox217.Location = new Point(218, 79);
			this.checkBox217.Name = "checkBox217";
			this.checkBox217.Size = new System.Drawing.Size(65, 16);
			this.checkBox217.TabIndex = 17;
			this.checkBox217.Text = "コメント３";
			this.checkBox217.UseVisualStyleBackColor = true;
			this.checkBox217.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox216.AutoSize = true;
			this.checkBox216.Location = new Point(218, 57);
			this.checkBox216.Name = "checkBox216";
			this.checkBox216.Size = new System.Drawing.Size(65, 16);
			this.checkBox216.TabIndex = 16;
			this.checkBox216.Text = "コメント２";
			this.checkBox216.UseVisualStyleBackColor = true;
			this.checkBox216.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.button_grid.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button_grid.Location = new Point(726, 419);
			this.button_grid.Name = "button_grid";
			this.button_grid.Size = new System.Drawing.Size(75, 23);
			this.button_grid.TabIndex = 6;
			this.button_grid.Text = "グリッド";
			this.button_grid.UseVisualStyleBackColor = true;
			this.button_grid.Click += new EventHandler(this.button_grid_Click);
			this.checkBox215.AutoSize = true;
			this.checkBox215.Location = new Point(218, 35);
			this.checkBox215.Name = "checkBox215";
			this.checkBox215.Size = new System.Drawing.Size(65, 16);
			this.checkBox215.TabIndex = 15;
			this.checkBox215.Text = "コメント１";
			this.checkBox215.UseVisualStyleBackColor = true;
			this.checkBox215.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.ToolStripMenuItem_Bottom.Name = "ToolStripMenuItem_Bottom";
			this.ToolStripMenuItem_Bottom.Size = new System.Drawing.Size(129, 22);
			this.ToolStripMenuItem_Bottom.Text = "一番後ろへ";
			this.ToolStripMenuItem_Bottom.Click += new EventHandler(this.ToolStripMenuItem_Bottom_Click);
			this.ToolStripMenuItem2_Back.Name = "ToolStripMenuItem2_Back";
			this.ToolStripMenuItem2_Back.Size = new System.Drawing.Size(129, 22);
			this.ToolStripMenuItem2_Back.Text = "後ろへ";
			this.ToolStripMenuItem2_Back.Click += new EventHandler(this.ToolStripMenuItem_Back_Click);
			this.contextMenuStrip4.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripMenuItem4_Front,
				this.toolStripMenuItem4_Forward,
				this.toolStripMenuItem4_Back,
				this.toolStripMenuItem4_Bottom
			});
			this.contextMenuStrip4.Name = "contextMenuStrip4";
			this.contextMenuStrip4.Size = new System.Drawing.Size(130, 92);
			this.toolStripMenuItem4_Front.Name = "toolStripMenuItem4_Front";
			this.toolStripMenuItem4_Front.Size = new System.Drawing.Size(129, 22);
			this.toolStripMenuItem4_Front.Text = "一番前へ";
			this.toolStripMenuItem4_Front.Click += new EventHandler(this.ToolStripMenuItem_Front_Click);
			this.toolStripMenuItem4_Forward.Name = "toolStripMenuItem4_Forward";
			this.toolStripMenuItem4_Forward.Size = new System.Drawing.Size(129, 22);
			this.toolStripMenuItem4_Forward.Text = "前へ";
			this.toolStripMenuItem4_Forward.Click += new EventHandler(this.ToolStripMenuItem_Forward_Click);
			this.toolStripMenuItem4_Back.Name = "toolStripMenuItem4_Back";
			this.toolStripMenuItem4_Back.Size = new System.Drawing.Size(129, 22);
			this.toolStripMenuItem4_Back.Text = "後ろへ";
			this.toolStripMenuItem4_Back.Click += new EventHandler(this.ToolStripMenuItem_Back_Click);
			this.toolStripMenuItem4_Bottom.Name = "toolStripMenuItem4_Bottom";
			this.toolStripMenuItem4_Bottom.Size = new System.Drawing.Size(129, 22);
			this.toolStripMenuItem4_Bottom.Text = "一番後ろへ";
			this.toolStripMenuItem4_Bottom.Click += new EventHandler(this.ToolStripMenuItem_Bottom_Click);
			this.ToolStripMenuItem2_Forward.Name = "ToolStripMenuItem2_Forward";
			this.ToolStripMenuItem2_Forward.Size = new System.Drawing.Size(129, 22);
			this.ToolStripMenuItem2_Forward.Text = "前へ";
			this.ToolStripMenuItem2_Forward.Click += new EventHandler(this.ToolStripMenuItem_Forward_Click);
			this.ToolStripMenuItem2_Front.Name = "ToolStripMenuItem2_Front";
			this.ToolStripMenuItem2_Front.Size = new System.Drawing.Size(129, 22);
			this.ToolStripMenuItem2_Front.Text = "一番前へ";
			this.ToolStripMenuItem2_Front.Click += new EventHandler(this.ToolStripMenuItem_Front_Click);
			this.button_add_rect.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button_add_rect.Location = new Point(602, 419);
			this.button_add_rect.Name = "button_add_rect";
			this.button_add_rect.Size = new System.Drawing.Size(75, 23);
			this.button_add_rect.TabIndex = 5;
			this.button_add_rect.Text = "矩形追加";
			this.button_add_rect.UseVisualStyleBackColor = true;
			this.button_add_rect.Click += new EventHandler(this.button_add_rect_Click);
			this.contextMenuStrip2.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripMenuItem2_edit,
				this.toolStripSeparator2,
				this.ToolStripMenuItem2_Front,
				this.ToolStripMenuItem2_Forward,
				this.ToolStripMenuItem2_Back,
				this.ToolStripMenuItem_Bottom
			});
			this.contextMenuStrip2.Name = "contextMenuStrip2";
			this.contextMenuStrip2.Size = new System.Drawing.Size(130, 120);
			this.toolStripMenuItem2_edit.Name = "toolStripMenuItem2_edit";
			this.toolStripMenuItem2_edit.Size = new System.Drawing.Size(129, 22);
			this.toolStripMenuItem2_edit.Text = "設定";
			this.toolStripMenuItem2_edit.Click += new EventHandler(this.toolStripMenuItem_edit_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(126, 6);
			this.button_add_line.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button_add_line.Location = new Point(521, 419);
			this.button_add_line.Name = "button_add_line";
			this.button_add_line.Size = new System.Drawing.Size(75, 23);
			this.button_add_line.TabIndex = 4;
			this.button_add_line.Text = "直線追加";
			this.button_add_line.UseVisualStyleBackColor = true;
			this.button_add_line.Click += new EventHandler(this.button_add_line_Click);
			this.checkBox220.AutoSize = true;
			this.checkBox220.Location = new Point(218, 145);
			this.checkBox220.Name = "checkBox220";
			this.checkBox220.Size = new System.Drawing.Size(120, 16);
			this.checkBox220.TabIndex = 20;
			this.checkBox220.Text = "備考（合計請求用）";
			this.checkBox220.UseVisualStyleBackColor = true;
			this.checkBox220.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.button_add_text.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button_add_text.Location = new Point(440, 419);
			this.button_add_text.Name = "button_add_text";
			this.button_add_text.Size = new System.Drawing.Size(75, 23);
			this.button_add_text.TabIndex = 3;
			this.button_add_text.Text = "文字追加";
			this.button_add_text.UseVisualStyleBackColor = true;
			this.button_add_text.Click += new EventHandler(this.button_add_text_Click);
			this.panel3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.panel3.Controls.Add(this.checkBox200);
			this.panel3.Controls.Add(this.label7);
			this.panel3.Controls.Add(this.checkBox220);
			this.panel3.Controls.Add(this.checkBox219);
			this.panel3.Controls.Add(this.checkBox218);
			this.panel3.Controls.Add(this.checkBox217);
			this.panel3.Controls.Add(this.checkBox216);
			this.panel3.Controls.Add(this.checkBox215);
			this.panel3.Controls.Add(this.checkBox214);
			this.panel3.Controls.Add(this.checkBox213);
			this.panel3.Controls.Add(this.checkBox211);
			this.panel3.Controls.Add(this.checkBox210);
			this.panel3.Controls.Add(this.checkBox209);
			this.panel3.Controls.Add(this.checkBox208);
			this.panel3.Controls.Add(this.checkBox207);
			this.panel3.Controls.Add(this.checkBox206);
			this.panel3.Controls.Add(this.checkBox205);
			this.panel3.Controls.Add(this.checkBox204);
			this.panel3.Controls.Add(this.checkBox203);
			this.panel3.Controls.Add(this.checkBox202);
			this.panel3.Controls.Add(this.checkBox201);
			this.panel3.Location = new Point(440, 456);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(361, 207);
			this.panel3.TabIndex = 2;
			this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
			this.checkBox214.AutoSize = true;
			this.checkBox214.Location = new Point(118, 145);
			this.checkBox214.Name = "checkBox214";
			this.checkBox214.Size = new System.Drawing.Size(46, 16);
			this.checkBox214.TabIndex = 14;
			this.checkBox214.Text = "FAX";
			this.checkBox214.UseVisualStyleBackColor = true;
			this.checkBox214.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox213.AutoSize = true;
			this.checkBox213.Location = new Point(118, 123);
			this.checkBox213.Name = "checkBox213";
			this.checkBox213.Size = new System.Drawing.Size(48, 16);
			this.checkBox213.TabIndex = 13;
			this.checkBox213.Text = "電話";
			this.checkBox213.UseVisualStyleBackColor = true;
			this.checkBox213.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox211.AutoSize = true;
			this.checkBox211.Location = new Point(118, 101);
			this.checkBox211.Name = "checkBox211";
			this.checkBox211.Size = new System.Drawing.Size(60, 16);
			this.checkBox211.TabIndex = 12;
			this.checkBox211.Text = "担当者";
			this.checkBox211.UseVisualStyleBackColor = true;
			this.checkBox211.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox210.AutoSize = true;
			this.checkBox210.Location = new Point(118, 79);
			this.checkBox210.Name = "checkBox210";
			this.checkBox210.Size = new System.Drawing.Size(48, 16);
			this.checkBox210.TabIndex = 11;
			this.checkBox210.Text = "役職";
			this.checkBox210.UseVisualStyleBackColor = true;
			this.checkBox210.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox209.AutoSize = true;
			this.checkBox209.Location = new Point(118, 57);
			this.checkBox209.Name = "checkBox209";
			this.checkBox209.Size = new System.Drawing.Size(72, 16);
			this.checkBox209.TabIndex = 10;
			this.checkBox209.Text = "所属部署";
			this.checkBox209.UseVisualStyleBackColor = true;
			this.checkBox209.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox208.AutoSize = true;
			this.checkBox208.Location = new Point(118, 35);
			this.checkBox208.Name = "checkBox208";
			this.checkBox208.Size = new System.Drawing.Size(72, 16);
			this.checkBox208.TabIndex = 9;
			this.checkBox208.Text = "伝票番号";
			this.checkBox208.UseVisualStyleBackColor = true;
			this.checkBox208.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox207.AutoSize = true;
			this.checkBox207.Location = new Point(18, 167);
			this.checkBox207.Name = "checkBox207";
			this.checkBox207.Size = new System.Drawing.Size(59, 16);
			this.checkBox207.TabIndex = 8;
			this.checkBox207.Text = "フリガナ";
			this.checkBox207.UseVisualStyleBackColor = true;
			this.checkBox207.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox206.AutoSize = true;
			this.checkBox206.Location = new Point(18, 145);
			this.checkBox206.Name = "checkBox206";
			this.checkBox206.Size = new System.Drawing.Size(60, 16);
			this.checkBox206.TabIndex = 7;
			this.checkBox206.Text = "会社名";
			this.checkBox206.UseVisualStyleBackColor = true;
			this.checkBox206.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox205.AutoSize = true;
			this.checkBox205.Location = new Point(18, 123);
			this.checkBox205.Name = "checkBox205";
			this.checkBox205.Size = new System.Drawing.Size(80, 16);
			this.checkBox205.TabIndex = 6;
			this.checkBox205.Text = "会社住所２";
			this.checkBox205.UseVisualStyleBackColor = true;
			this.checkBox205.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox204.AutoSize = true;
			this.checkBox204.Location = new Point(18, 101);
			this.checkBox204.Name = "checkBox204";
			this.checkBox204.Size = new System.Drawing.Size(80, 16);
			this.checkBox204.TabIndex = 5;
			this.checkBox204.Text = "会社住所１";
			this.checkBox204.UseVisualStyleBackColor = true;
			this.checkBox204.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox203.AutoSize = true;
			this.checkBox203.Location = new Point(18, 79);
			this.checkBox203.Name = "checkBox203";
			this.checkBox203.Size = new System.Drawing.Size(72, 16);
			this.checkBox203.TabIndex = 4;
			this.checkBox203.Text = "郵便番号";
			this.checkBox203.UseVisualStyleBackColor = true;
			this.checkBox203.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox202.AutoSize = true;
			this.checkBox202.Location = new Point(18, 57);
			this.checkBox202.Name = "checkBox202";
			this.checkBox202.Size = new System.Drawing.Size(75, 16);
			this.checkBox202.TabIndex = 3;
			this.checkBox202.Text = "会社コード";
			this.checkBox202.UseVisualStyleBackColor = true;
			this.checkBox202.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox201.AutoSize = true;
			this.checkBox201.Location = new Point(18, 35);
			this.checkBox201.Name = "checkBox201";
			this.checkBox201.Size = new System.Drawing.Size(48, 16);
			this.checkBox201.TabIndex = 2;
			this.checkBox201.Text = "日付";
			this.checkBox201.UseVisualStyleBackColor = true;
			this.checkBox201.CheckedChanged += new EventHandler(this.checkBox_CheckedChangedTori);
			this.checkBox002.AutoSize = true;
			this.checkBox002.Location = new Point(16, 50);
			this.checkBox002.Name = "checkBox002";
			this.checkBox002.Size = new System.Drawing.Size(57, 16);
			this.checkBox002.TabIndex = 4;
			this.checkBox002.Text = "コメント";
			this.checkBox002.UseVisualStyleBackColor = true;
			this.checkBox002.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox003.AutoSize = true;
			this.checkBox003.Location = new Point(16, 72);
			this.checkBox003.Name = "checkBox003";
			this.checkBox003.Size = new System.Drawing.Size(60, 16);
			this.checkBox003.TabIndex = 6;
			this.checkBox003.Text = "合計欄";
			this.checkBox003.UseVisualStyleBackColor = true;
			this.checkBox003.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox001.AutoSize = true;
			this.checkBox001.Location = new Point(16, 28);
			this.checkBox001.Name = "checkBox001";
			this.checkBox001.Size = new System.Drawing.Size(83, 16);
			this.checkBox001.TabIndex = 2;
			this.checkBox001.Text = "帳票タイトル";
			this.checkBox001.UseVisualStyleBackColor = true;
			this.checkBox001.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.label4.AutoSize = true;
			this.label4.Location = new Point(114, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(113, 12);
			this.label4.TabIndex = 7;
			this.label4.Text = "「御見積もり金額」など";
			this.checkBox118.AutoSize = true;
			this.checkBox118.Location = new Point(208, 96);
			this.checkBox118.Name = "checkBox118";
			this.checkBox118.Size = new System.Drawing.Size(48, 16);
			this.checkBox118.TabIndex = 15;
			this.checkBox118.Text = "印紙";
			this.checkBox118.UseVisualStyleBackColor = true;
			this.checkBox118.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.label3.AutoSize = true;
			this.label3.Location = new Point(114, 50);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(203, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "「下記の通りお見積もり申し上げます」など";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(114, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(183, 12);
			this.label5.TabIndex = 1;
			this.label5.Text = "内容は印刷設定画面で変更できます";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(114, 28);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(84, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "「御見積書」など";
			this.checkBox112.AutoSize = true;
			this.checkBox112.Location = new Point(208, 74);
			this.checkBox112.Name = "checkBox112";
			this.checkBox112.Size = new System.Drawing.Size(84, 16);
			this.checkBox112.TabIndex = 14;
			this.checkBox112.Text = "口座名義人";
			this.checkBox112.UseVisualStyleBackColor = true;
			this.checkBox112.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.panel1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.panel1.Controls.Add(this.checkBox003);
			this.panel1.Controls.Add(this.checkBox002);
			this.panel1.Controls.Add(this.checkBox001);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new Point(12, 419);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(422, 96);
			this.panel1.TabIndex = 0;
			this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "印刷設定";
			this.label6.AutoSize = true;
			this.label6.Location = new Point(115, 9);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(183, 12);
			this.label6.TabIndex = 0;
			this.label6.Text = "内容は自社情報画面で変更できます";
			this.checkBox100.AutoSize = true;
			this.checkBox100.Location = new Point(8, 8);
			this.checkBox100.Name = "checkBox100";
			this.checkBox100.Size = new System.Drawing.Size(101, 16);
			this.checkBox100.TabIndex = 1;
			this.checkBox100.Text = "自社情報すべて";
			this.checkBox100.UseVisualStyleBackColor = true;
			this.checkBox100.CheckedChanged += new EventHandler(this.checkBox100_CheckedChanged);
			this.checkBox111.AutoSize = true;
			this.checkBox111.Location = new Point(208, 52);
			this.checkBox111.Name = "checkBox111";
			this.checkBox111.Size = new System.Drawing.Size(72, 16);
			this.checkBox111.TabIndex = 13;
			this.checkBox111.Text = "口座番号";
			this.checkBox111.UseVisualStyleBackColor = true;
			this.checkBox111.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.panel2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.panel2.Controls.Add(this.checkBox117);
			this.panel2.Controls.Add(this.checkBox116);
			this.panel2.Controls.Add(this.checkBox115);
			this.panel2.Controls.Add(this.checkBox114);
			this.panel2.Controls.Add(this.checkBox113);
			this.panel2.Controls.Add(this.checkBox109);
			this.panel2.Controls.Add(this.checkBox105);
			this.panel2.Controls.Add(this.checkBox108);
			this.panel2.Controls.Add(this.checkBox107);
			this.panel2.Controls.Add(this.checkBox106);
			this.panel2.Controls.Add(this.checkBox101);
			this.panel2.Controls.Add(this.checkBox102);
			this.panel2.Controls.Add(this.checkBox103);
			this.panel2.Controls.Add(this.checkBox104);
			this.panel2.Controls.Add(this.checkBox100);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.checkBox118);
			this.panel2.Controls.Add(this.checkBox199);
			this.panel2.Controls.Add(this.checkBox112);
			this.panel2.Controls.Add(this.checkBox111);
			this.panel2.Controls.Add(this.checkBox110);
			this.panel2.Location = new Point(12, 521);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(422, 142);
			this.panel2.TabIndex = 1;
			this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
			this.checkBox117.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBox117.AutoSize = true;
			this.checkBox117.Location = new Point(346, 118);
			this.checkBox117.Name = "checkBox117";
			this.checkBox117.Size = new System.Drawing.Size(48, 16);
			this.checkBox117.TabIndex = 20;
			this.checkBox117.Text = "社判";
			this.checkBox117.UseVisualStyleBackColor = true;
			this.checkBox117.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox116.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBox116.AutoSize = true;
			this.checkBox116.Location = new Point(346, 96);
			this.checkBox116.Name = "checkBox116";
			this.checkBox116.Size = new System.Drawing.Size(56, 16);
			this.checkBox116.TabIndex = 19;
			this.checkBox116.Text = "捺印３";
			this.checkBox116.UseVisualStyleBackColor = true;
			this.checkBox116.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox115.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBox115.AutoSize = true;
			this.checkBox115.Location = new Point(346, 74);
			this.checkBox115.Name = "checkBox115";
			this.checkBox115.Size = new System.Drawing.Size(56, 16);
			this.checkBox115.TabIndex = 18;
			this.checkBox115.Text = "捺印２";
			this.checkBox115.UseVisualStyleBackColor = true;
			this.checkBox115.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox114.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBox114.AutoSize = true;
			this.checkBox114.Location = new Point(346, 52);
			this.checkBox114.Name = "checkBox114";
			this.checkBox114.Size = new System.Drawing.Size(56, 16);
			this.checkBox114.TabIndex = 17;
			this.checkBox114.Text = "捺印１";
			this.checkBox114.UseVisualStyleBackColor = true;
			this.checkBox114.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox113.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBox113.AutoSize = true;
			this.checkBox113.Location = new Point(346, 30);
			this.checkBox113.Name = "checkBox113";
			this.checkBox113.Size = new System.Drawing.Size(60, 16);
			this.checkBox113.TabIndex = 16;
			this.checkBox113.Text = "会社印";
			this.checkBox113.UseVisualStyleBackColor = true;
			this.checkBox113.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox109.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBox109.AutoSize = true;
			this.checkBox109.Location = new Point(130, 118);
			this.checkBox109.Name = "checkBox109";
			this.checkBox109.Size = new System.Drawing.Size(46, 16);
			this.checkBox109.TabIndex = 11;
			this.checkBox109.Text = "FAX";
			this.checkBox109.UseVisualStyleBackColor = true;
			this.checkBox109.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox105.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBox105.AutoSize = true;
			this.checkBox105.Location = new Point(130, 30);
			this.checkBox105.Name = "checkBox105";
			this.checkBox105.Size = new System.Drawing.Size(72, 16);
			this.checkBox105.TabIndex = 7;
			this.checkBox105.Text = "所属部署";
			this.checkBox105.UseVisualStyleBackColor = true;
			this.checkBox105.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox108.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBox108.AutoSize = true;
			this.checkBox108.Location = new Point(130, 96);
			this.checkBox108.Name = "checkBox108";
			this.checkBox108.Size = new System.Drawing.Size(48, 16);
			this.checkBox108.TabIndex = 10;
			this.checkBox108.Text = "電話";
			this.checkBox108.UseVisualStyleBackColor = true;
			this.checkBox108.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox107.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBox107.AutoSize = true;
			this.checkBox107.Location = new Point(130, 74);
			this.checkBox107.Name = "checkBox107";
			this.checkBox107.Size = new System.Drawing.Size(60, 16);
			this.checkBox107.TabIndex = 9;
			this.checkBox107.Text = "担当者";
			this.checkBox107.UseVisualStyleBackColor = true;
			this.checkBox107.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox106.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBox106.AutoSize = true;
			this.checkBox106.Location = new Point(130, 52);
			this.checkBox106.Name = "checkBox106";
			this.checkBox106.Size = new System.Drawing.Size(48, 16);
			this.checkBox106.TabIndex = 8;
			this.checkBox106.Text = "役職";
			this.checkBox106.UseVisualStyleBackColor = true;
			this.checkBox106.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox101.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBox101.AutoSize = true;
			this.checkBox101.Location = new Point(16, 52);
			this.checkBox101.Name = "checkBox101";
			this.checkBox101.Size = new System.Drawing.Size(72, 16);
			this.checkBox101.TabIndex = 3;
			this.checkBox101.Text = "郵便番号";
			this.checkBox101.UseVisualStyleBackColor = true;
			this.checkBox101.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox102.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBox102.AutoSize = true;
			this.checkBox102.Location = new Point(16, 74);
			this.checkBox102.Name = "checkBox102";
			this.checkBox102.Size = new System.Drawing.Size(78, 16);
			this.checkBox102.TabIndex = 4;
			this.checkBox102.Text = "会社住所1";
			this.checkBox102.UseVisualStyleBackColor = true;
			this.checkBox102.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox103.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBox103.AutoSize = true;
			this.checkBox103.Location = new Point(16, 96);
			this.checkBox103.Name = "checkBox103";
			this.checkBox103.Size = new System.Drawing.Size(78, 16);
			this.checkBox103.TabIndex = 5;
			this.checkBox103.Text = "会社住所2";
			this.checkBox103.UseVisualStyleBackColor = true;
			this.checkBox103.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox104.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.checkBox104.AutoSize = true;
			this.checkBox104.Location = new Point(16, 118);
			this.checkBox104.Name = "checkBox104";
			this.checkBox104.Size = new System.Drawing.Size(60, 16);
			this.checkBox104.TabIndex = 6;
			this.checkBox104.Text = "会社名";
			this.checkBox104.UseVisualStyleBackColor = true;
			this.checkBox104.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox199.AutoSize = true;
			this.checkBox199.Location = new Point(16, 30);
			this.checkBox199.Name = "checkBox199";
			this.checkBox199.Size = new System.Drawing.Size(108, 16);
			this.checkBox199.TabIndex = 2;
			this.checkBox199.Text = "自社情報ヘッダー";
			this.checkBox199.UseVisualStyleBackColor = true;
			this.checkBox199.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBox110.AutoSize = true;
			this.checkBox110.Location = new Point(208, 30);
			this.checkBox110.Name = "checkBox110";
			this.checkBox110.Size = new System.Drawing.Size(132, 16);
			this.checkBox110.TabIndex = 12;
			this.checkBox110.Text = "振込先銀行／支店名";
			this.checkBox110.UseVisualStyleBackColor = true;
			this.checkBox110.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.button_save.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button_save.Location = new Point(807, 419);
			this.button_save.Name = "button_save";
			this.button_save.Size = new System.Drawing.Size(75, 23);
			this.button_save.TabIndex = 7;
			this.button_save.Text = "保存";
			this.button_save.UseVisualStyleBackColor = true;
			this.button_save.Click += new EventHandler(this.button_save_Click);
			this.button_close.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.button_close.Location = new Point(888, 419);
			this.button_close.Name = "button_close";
			this.button_close.Size = new System.Drawing.Size(75, 23);
			this.button_close.TabIndex = 8;
			this.button_close.Text = "閉じる";
			this.button_close.UseVisualStyleBackColor = true;
			this.button_close.Click += new EventHandler(this.button_close_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(973, 673);
			base.Controls.Add(this.button_close);
			base.Controls.Add(this.button_save);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.ObjectListView);
			base.Controls.Add(this.button_add_text);
			base.Controls.Add(this.button_grid);
			base.Controls.Add(this.button_add_line);
			base.Controls.Add(this.button_add_rect);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.MinimizeBox = false;
			this.MinimumSize = new Size(989, 711);
			base.Name = "TemplateEditor";
			this.Text = "レイアウト編集";
			base.Load += new EventHandler(this.TemplateEditor_Load);
			base.FormClosing += new FormClosingEventHandler(this.TemplateEditor_FormClosing);
			base.KeyDown += new KeyEventHandler(this.TemplateEditor_KeyDown);
			this.contextMenuStrip3.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.contextMenuStrip4.ResumeLayout(false);
			this.contextMenuStrip2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Field defaults are set before InitializeComponent runs, so the tables exist before any
		/// handler can fire. MoveHandle starts at -1, meaning no drag.
		/// </summary>
		public TemplateEditor()
		{
			this.TemplateData = new TemplateInfo();
			this.LayoutType = LayoutFormatType.Seikyu;
			this.txtPrtTitle = "";
			this.txtPrtComment = "";
			this.MoveHandle = -1;
			this.BaseRatio = 1f;
			this.settingdata_GridWidth = 10;
			this.settingdata_GridColor = Color.Gray;
			// Group 1 is the print-setting boxes, group 2 the own-company boxes in panel2, and
			// group 3 the customer boxes in panel3. Title must match the box's Text exactly,
			// because the CheckedChanged handlers look entries up by Text. ControlName must match
			// the control's Name, because other methods find boxes with Controls.Find. Some titles
			// appear in two groups, such as 郵便番号 in groups 2 and 3; the handlers tell them apart
			// by group number.
			this.DataIndexTable = new TemplateEditor.ControlInfo[]
			{
				new TemplateEditor.ControlInfo("帳票タイトル", "title", "checkBox001", 1),
				new TemplateEditor.ControlInfo("コメント", "comment0", "checkBox002", 1),
				new TemplateEditor.ControlInfo("合計欄", "h_goukeikingaku", "checkBox003", 1),
				new TemplateEditor.ControlInfo("郵便番号", "my-zip", "checkBox101", 2),
				new TemplateEditor.ControlInfo("会社住所1", "my-add1", "checkBox102", 2),
				new TemplateEditor.ControlInfo("会社住所2", "my-add2", "checkBox103", 2),
				new TemplateEditor.ControlInfo("会社名", "my-name", "checkBox104", 2),
				new TemplateEditor.ControlInfo("所属部署", "my-belong", "checkBox105", 2),
				new TemplateEditor.ControlInfo("役職", "my-position", "checkBox106", 2),
				new TemplateEditor.ControlInfo("担当者", "my-tantou", "checkBox107", 2),
				new TemplateEditor.ControlInfo("電話", "my-tel", "checkBox108", 2),
				new TemplateEditor.ControlInfo("FAX", "my-fax", "checkBox109", 2),
				new TemplateEditor.ControlInfo("振込先銀行／支店名", "bank-branch", "checkBox110", 2),
				new TemplateEditor.ControlInfo("口座番号", "bank-no", "checkBox111", 2),
				new TemplateEditor.ControlInfo("口座名義人", "bank-name", "checkBox112", 2),
				new TemplateEditor.ControlInfo("会社印", "kaisyain", "checkBox113", 2),
				new TemplateEditor.ControlInfo("捺印１", "kenin", "checkBox114", 2),
				new TemplateEditor.ControlInfo("捺印２", "tantou", "checkBox115", 2),
				new TemplateEditor.ControlInfo("捺印３", "syounin", "checkBox116", 2),
				new TemplateEditor.ControlInfo("社判", "syahan", "checkBox117", 2),
				new TemplateEditor.ControlInfo("印紙", "inshi", "checkBox118", 2),
				new TemplateEditor.ControlInfo("自社情報ヘッダー", "my-header", "checkBox199", 2),
				new TemplateEditor.ControlInfo("日付", "hakkou-date", "checkBox201", 3),
				new TemplateEditor.ControlInfo("会社コード", "tori-code", "checkBox202", 3),
				new TemplateEditor.ControlInfo("郵便番号", "tori-zip", "checkBox203", 3),
				new TemplateEditor.ControlInfo("会社住所１", "tori-add1", "checkBox204", 3),
				new TemplateEditor.ControlInfo("会社住所２", "tori-add2", "checkBox205", 3),
				new TemplateEditor.ControlInfo("会社名", "tori-name", "checkBox206", 3),
				new TemplateEditor.ControlInfo("フリガナ", "tori-kana", "checkBox207", 3),
				new TemplateEditor.ControlInfo("伝票番号", "denpyou-no", "checkBox208", 3),
				new TemplateEditor.ControlInfo("所属部署", "tori-belong", "checkBox209", 3),
				new TemplateEditor.ControlInfo("役職", "tori-position", "checkBox210", 3),
				new TemplateEditor.ControlInfo("担当者", "tori-tantou", "checkBox211", 3),
				new TemplateEditor.ControlInfo("電話", "tori-tel", "checkBox213", 3),
				new TemplateEditor.ControlInfo("FAX", "tori-fax", "checkBox214", 3),
				new TemplateEditor.ControlInfo("コメント１", "comment1", "checkBox215", 3),
				new TemplateEditor.ControlInfo("コメント２", "comment2", "checkBox216", 3),
				new TemplateEditor.ControlInfo("コメント３", "comment3", "checkBox217", 3),
				new TemplateEditor.ControlInfo("コメント４", "comment4", "checkBox218", 3),
				new TemplateEditor.ControlInfo("備考", "f-bikou", "checkBox219", 3),
				new TemplateEditor.ControlInfo("備考（合計請求用）", "gousei_bikou", "checkBox220", 3)
			};
			// The keyword and title pairs shown here are only stored in this field.
			this.Key2Title = new string[,]
			{
				{
					"title2",
					"帳票タイトル"
				},
				{
					"comment1a",
					"コメント"
				},
				{
					"comment2a",
					"コメント"
				},
				{
					"comment3a",
					"コメント"
				},
				{
					"comment4a",
					"コメント"
				},
				{
					"comment1b",
					"コメント"
				},
				{
					"comment2b",
					"コメント"
				},
				{
					"comment3b",
					"コメント"
				},
				{
					"comment4b",
					"コメント"
				},
				{
					"tadashigaki",
					"但し書き"
				},
				{
					"goukeikingaku",
					"合計金額"
				},
				{
					"konkaiseikyuu",
					"今回請求額"
				},
				{
					"zenkai",
					"前回御請求額"
				},
				{
					"nyuukin",
					"御入金額"
				},
				{
					"kurikoshi",
					"繰越金額"
				},
				{
					"okaiage",
					"御買上金額"
				},
				{
					"gouseizei",
					"消費税額"
				}
			};
			// Runs last, after the tables it depends on already exist.
			this.InitializeComponent();
		}

		/// <summary>
		/// SetControls runs first, so the check boxes reflect whatever template has already been
		/// loaded.
		/// </summary>
		private void TemplateEditor_Load(object sender, EventArgs e)
		{
			this.SetControls();
			// A saved width or height that is zero or less means no placement was stored, and the
			// size from InitializeComponent is kept.
			if (this.EnvInfo.TempEditorPos.Width > 0 && this.EnvInfo.TempEditorPos.Height > 0)
			{
				// A maximized window returns before SetDesktopBounds, so the saved bounds are not
				// applied in that case.
				if (this.EnvInfo.TempEditorMaxMized)
				{
					base.WindowState = FormWindowState.Maximized;
					return;
				}
				base.SetDesktopBounds(this.EnvInfo.TempEditorPos.X, this.EnvInfo.TempEditorPos.Y, this.EnvInfo.TempEditorPos.Width, this.EnvInfo.TempEditorPos.Height);
			}
		}

		/// <summary>
		/// Replaces the edited layout with the template in FileName. A missing or unreadable file
		/// returns early and keeps the current layout.
		/// </summary>
		public void LoadTemplateData(string FileName)
		{
			string text = "";
			if (!this.LoadTemplateFile(FileName, ref text))
			{
				return;
			}
			// SetTemplate receives a Graphics created from this form, and it is disposed straight
			// after.
			System.Drawing.Graphics graphics = base.CreateGraphics();
			this.TemplateData = new TemplateInfo();
			this.TemplateData.SetTemplate(text, graphics, true);
			graphics.Dispose();
			if (this.DataType < 4)
			{
				this.TemplateData.SetEditHegtht(100f);
			}
			else if (this.DataType == 4)
			{
				this.TemplateData.SetEditHegtht(148.5f);
			}
			else
			{
				this.TemplateData.SetEditHegtht(130f);
			}
			// The old selection would point into the discarded layout, so it is cleared.
			this.SelectObj = null;
			// Fills the data items with sample text built from EnvInfo and DocData, so those
			// fields must already be set.
			this.TemplateData.SetParameterText(this.CreateFrameText());
			this.pictureBox1.Invalidate();
			// Refreshes the check boxes and the object list to match the new layout.
			this.SetControls();
		}

		/// <summary>
		/// Adds header data from a file to the current TemplateData. It has to be called after
		/// LoadTemplateData, which would otherwise replace the object holding the header.
		/// </summary>
		public void LoadHeaderData(string FileName)
		{
			string text = "";
			if (!this.LoadTemplateFile(FileName, ref text))
			{
				return;
			}
			System.Drawing.Graphics graphics = base.CreateGraphics();
			this.TemplateData.SetHeader(text, graphics, true);
			graphics.Dispose();
		}

		/// <summary>
		/// Reads the whole file as Shift_JIS into text. It returns false when the file does not
		/// exist or reading throws; in both cases text is left unchanged.
		/// </summary>
		private bool LoadTemplateFile(string FileName, ref string text)
		{
			bool result = true;
			if (File.Exists(FileName))
			{
				StreamReader streamReader = null;
				try
				{
					streamReader = new StreamReader(FileName, Encoding.GetEncoding("Shift_JIS"));
					text = streamReader.ReadToEnd();
				}
				catch
				{
					result = false;
				}
				finally
				{
					if (streamReader != null)
					{
						streamReader.Close();
					}
				}
				return result;
			}
			return false;
		}

		/// <summary>
		/// Writes the serialized layout to FileName as Shift_JIS. An error is reported in a message
		/// box and is not rethrown.
		/// </summary>
		public void SaveTemplateData(string FileName)
		{
			string template = this.TemplateData.GetTemplate();
			StreamWriter streamWriter = null;
			try
			{
				// The file is overwritten, not appended to.
				// 開けない・書けないときは、保存できなかったことを知らせる。
				streamWriter = new StreamWriter(FileName, false, Encoding.GetEncoding("Shift_JIS"));
				streamWriter.Write(template);
			}
			catch
			{
				MessageBox.Show("レイアウトを保存できませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (streamWriter != null)
				{
					streamWriter.Close();
				}
			}
		}

		/// <summary>
		/// Returns the serialized layout without writing any file.
		/// </summary>
		public string GetTemplateData()
		{
			return this.TemplateData.GetTemplate();
		}

		/// <summary>
		/// For each DataIndexTable entry, the matching check box is disabled first and enabled
		/// again only if EditDataList holds an item with that keyword. It is then checked to mirror
		/// the item's Enable. If several items share a keyword, the last one decides. Setting
		/// Checked raises CheckedChanged when the value changes, so the group handlers also run and
		/// move SelectObj and the "all" boxes.
		/// </summary>
		private void SetControls()
		{
			for (int i = 0; i < this.DataIndexTable.GetLength(0); i++)
			{
				string keyWord = this.DataIndexTable[i].KeyWord;
				CheckBox checkBox = null;
				Control[] found = base.Controls.Find(this.DataIndexTable[i].ControlName, true);
				if (found.Length > 0)
				{
					checkBox = (CheckBox)found[0];
					checkBox.Enabled = false;
					for (int j = 0; j < this.TemplateData.EditDataList.Count; j++)
					{
						if (keyWord == this.TemplateData.EditDataList[j].DataName)
						{
							checkBox.Enabled = true;
							checkBox.Checked = this.TemplateData.EditDataList[j].Enable;
							// Stamps the group number onto each matching edit item and header
							// item.
							this.TemplateData.EditDataList[j].DataType = this.DataIndexTable[i].DataType;
						}
					}
				}
				for (int k = 0; k < this.TemplateData.HeaderDataList.Count; k++)
				{
					if (keyWord == this.TemplateData.HeaderDataList[k].DataName)
					{
						this.TemplateData.HeaderDataList[k].DataType = this.DataIndexTable[i].DataType;
					}
				}
			}
			this.PrevObjectList();
		}

		/// <summary>
		/// Rebuilds the list view from the lines, rectangles and free texts (TextObj named "Text")
		/// in EditDataList order. MouseDown, ItemSelectionChanged and DeleteObj repeat the same
		/// filter to map rows to objects, so all of them must be changed together.
		/// </summary>
		private void PrevObjectList()
		{
			this.ObjectListView.BeginUpdate();
			this.ObjectListView.Items.Clear();
			for (int i = 0; i < this.TemplateData.EditDataList.Count; i++)
			{
				BasedObj basedObj = this.TemplateData.EditDataList[i];
				// Type tests compare ToString() with full type names. These classes must keep the
				// default ToString and the LordeVex namespace for any branch here to match.
				if (basedObj.ToString() == "LordeVex.FigureObj")
				{
					if (((FigureObj)basedObj).Type == FigureType.Rect)
					{
						this.ObjectListView.Items.Add("矩形");
					}
					else
					{
						this.ObjectListView.Items.Add("直線");
					}
				}
				else if (basedObj.ToString() == "LordeVex.TextObj" && basedObj.DataName == "Text")
				{
					this.ObjectListView.Items.Add("文字");
				}
			}
			this.ObjectListView.EndUpdate();
		}

		/// <summary>
		/// Paints the page scaled to fit pictureBox1 with an 8-pixel margin on each side and
		/// centred. Then it draws the grid, the template, the selection frame and a red page
		/// border, in that order.
		/// </summary>
		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			graphics.Clear(Color.AliceBlue);
			Rectangle bounds = this.pictureBox1.Bounds;
			bounds.Offset(-bounds.Left, -bounds.Top);
			float scale = 0f;
			int pageWidth = this.TemplateData.EditSize.Width;
			int pageHeight = this.TemplateData.EditSize.Height;
			// Shrink factor per axis. For an edit size of 1000 by 500 and a 949 by 401 box: 1000 /
			// 933 is about 1.07, and 500 / 385 is about 1.30.
			float shrinkX = (float)pageWidth / (float)(bounds.Width - 16);
			float shrinkY = (float)pageHeight / (float)(bounds.Height - 16);
			// The larger factor wins, so the page fits in both directions. In the example it is
			// 1.30, giving a page of 770 by 385 pixels.
			if (shrinkX >= shrinkY)
			{
				scale = shrinkX;
			}
			else
			{
				scale = shrinkY;
			}
			pageWidth = (int)((float)pageWidth / scale);
			pageHeight = (int)((float)pageHeight / scale);
			// Integer division centres the page. In the example, (949 - 770) / 2 - 1 = 88 and (401
			// - 385) / 2 - 1 = 7.
			this.LabelRect = new RectangleF((float)((bounds.Width - pageWidth) / 2 - 1), (float)((bounds.Height - pageHeight) / 2 - 1), (float)pageWidth, (float)pageHeight);
			// The same rectangle again, as whole pixels for FillRectangle.
			int width = (int)((float)this.TemplateData.EditSize.Width / scale);
			int height = (int)((float)this.TemplateData.EditSize.Height / scale);
			Rectangle rect = new Rectangle((bounds.Width - width) / 2 - 1, (bounds.Height - height) / 2 - 1, width, height);
			SolidBrush brush = new SolidBrush(Color.White);
			e.Graphics.FillRectangle(brush, rect);
			// scale now holds display pixels per template unit, 770 / 1000 = 0.77 in the example
			// above. Grid lines and the selection frame are scaled by it.
			scale = (float)pageWidth / (float)this.TemplateData.EditSize.Width;
			if (this.settingdata_GridDisp)
			{
				// In GDI+ a pen of width 0 always draws one pixel wide. Grid steps are in template
				// units, so the default 10 appears about 7.7 pixels apart at scale 0.77.
				Pen pen = new Pen(this.settingdata_GridColor, 0f);
				for (float gridX = 0f; gridX < (float)this.TemplateData.EditSize.Width; gridX += (float)this.settingdata_GridWidth)
				{
					PointF top = new PointF(this.LabelRect.Left + gridX * scale, this.LabelRect.Top);
					PointF bottom = new PointF(this.LabelRect.Left + gridX * scale, this.LabelRect.Bottom);
					e.Graphics.DrawLine(pen, top, bottom);
				}
				for (float gridY = 0f; gridY < (float)this.TemplateData.EditSize.Height; gridY += (float)this.settingdata_GridWidth)
				{
					PointF left = new PointF(this.LabelRect.Left, this.LabelRect.Top + gridY * scale);
					PointF right = new PointF(this.LabelRect.Right, this.LabelRect.Top + gridY * scale);
					e.Graphics.DrawLine(pen, left, right);
				}
			}
			this.TemplateData.DrawTemplate(graphics, this.LabelRect, false, false);
			if (this.SelectObj != null)
			{
				// The frame is in template units and is mapped into LabelRect pixels.
				RectangleF frameRect = this.SelectObj.GetFrameRect();
				frameRect.X = this.LabelRect.X + frameRect.X * scale;
				frameRect.Y = this.LabelRect.Y + frameRect.Y * scale;
				frameRect.Width *= scale;
				frameRect.Height *= scale;
				// The last argument picks the handle style: 3 for a header, 2 for a line, 1 for
				// text, 0 for anything else. MouseDown and MouseMove pass the same codes to
				// Utils.CheckHandle, so they must stay in step.
				if (this.SelectObj.ToString() == "LordeVex.HeaderObj")
				{
					Utils.DrawSelectoon(graphics, frameRect, 3);
				}
				else if (this.SelectObj.ToString() == "LordeVex.FigureObj" && ((FigureObj)this.SelectObj).Type == FigureType.Line)
				{
					Utils.DrawSelectoon(graphics, frameRect, 2);
				}
				else if (this.SelectObj.ToString() == "LordeVex.TextObj")
				{
					Utils.DrawSelectoon(graphics, frameRect, 1);
				}
				else
				{
					Utils.DrawSelectoon(graphics, frameRect, 0);
				}
			}
			SolidBrush frameBrush = new SolidBrush(Color.Red);
			// The border is drawn last so it stays on top of the content.
			e.Graphics.DrawRectangle(new Pen(frameBrush, 1f), this.LabelRect.X, this.LabelRect.Y, this.LabelRect.Width, this.LabelRect.Height);
		}

		/// <summary>
		/// Converts the click into template units with LabelRect and the horizontal ratio. At scale
		/// 0.77, a click at x = 165 gives (165 - 88) / 0.77 = 100. A left click first tests the
		/// handles of the current selection; a right click opens a context menu.
		/// </summary>
		private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
		{
			float width = this.LabelRect.Width;
			float height = this.LabelRect.Height;
			float scale = 1f;
			float scaleX = width / (float)this.TemplateData.EditSize.Width;
			float scaleY = height / (float)this.TemplateData.EditSize.Height;
			if (scaleX <= scaleY)
			{
				scale = scaleX;
			}
			else
			{
				scale = scaleX;
			}
			float x = (e.Location.X - this.LabelRect.X) / scale;
			float y = (e.Location.Y - this.LabelRect.Y) / scale;
			if (e.Button == MouseButtons.Left)
			{
				// With an object selected, the click is first checked against its handles. A
				// result other than -1 starts a resize.
				if (this.SelectObj != null)
				{
					RectangleF frameRect = this.SelectObj.GetFrameRect();
					if (this.SelectObj.ToString() == "LordeVex.HeaderObj")
					{
						this.MoveHandle = Utils.CheckHandle(new PointF(x, y), frameRect, 3);
					}
					else if (this.SelectObj.ToString() == "LordeVex.FigureObj" && ((FigureObj)this.SelectObj).Type == FigureType.Line)
					{
						this.MoveHandle = Utils.CheckHandle(new PointF(x, y), frameRect, 2);
					}
					else if (this.SelectObj.ToString() == "LordeVex.TextObj")
					{
						this.MoveHandle = Utils.CheckHandle(new PointF(x, y), frameRect, 1);
					}
					else
					{
						this.MoveHandle = Utils.CheckHandle(new PointF(x, y), frameRect, 0);
					}
					this.BaseRatio = frameRect.Width / frameRect.Height;
					// An IllustObj with no image uses a fixed ratio of 0.75 instead of its frame's
					// ratio.
					if (this.SelectObj.ToString() == "LordeVex.IllustObj" && ((IllustObj)this.SelectObj).ImageName == null)
					{
						this.BaseRatio = 0.75f;
					}
				}
				// No handle was hit, so a hit test picks the object under the point; null clears
				// the selection.
				if (this.MoveHandle == -1)
				{
					BasedObj hitObj = this.TemplateData.SelectObj(x, y);
					if (this.SelectObj != hitObj)
					{
						this.SelectObj = hitObj;
						this.pictureBox1.Invalidate();
						if (hitObj != null)
						{
							// When the selection changes, focus goes to the matching check box so
							// the user can see which data item it is.
							CheckBox checkBox = null;
							for (int i = 0; i < this.DataIndexTable.GetLength(0); i++)
							{
								if (hitObj.DataName == this.DataIndexTable[i].KeyWord)
								{
									Control[] found = base.Controls.Find(this.DataIndexTable[i].ControlName, true);
									if (found.Length > 0)
									{
										checkBox = (CheckBox)found[0];
										checkBox.Focus();
										break;
									}
								}
							}
							// An object without a check box is found in the list view. Its row is
							// the number of listed objects before it in EditDataList.
							if (checkBox == null)
							{
								int row = 0;
								for (int j = 0; j < this.TemplateData.EditDataList.Count; j++)
								{
									BasedObj listedObj = this.TemplateData.EditDataList[j];
									if (listedObj.ToString() == "LordeVex.FigureObj" || (listedObj.ToString() == "LordeVex.TextObj" && listedObj.DataName == "Text"))
									{
										if (hitObj == listedObj)
										{
											this.ObjectListView.Items[row].Selected = true;
											this.ObjectListView.Focus();
											break;
										}
										row++;
									}
								}
							}
						}
					}
					// Any selected object starts a body move at once, so one press both selects
					// and drags.
					if (this.SelectObj != null)
					{
						this.MoveHandle = 4;
					}
				}
				this.PrevPos = e.Location;
				this.StartPos = e.Location;
				if (this.SelectObj != null)
				{
					// Saved for the snapped move, which works from the starting rectangle.
					this.StratRect = this.SelectObj.Position;
					return;
				}
			}
			else if (e.Button == MouseButtons.Right && this.SelectObj != null)
			{
				float left = this.SelectObj.Position.Left;
				float right = this.SelectObj.Position.Right;
				float top = this.SelectObj.Position.Top;
				float bottom = this.SelectObj.Position.Bottom;
				// A box thinner than one unit is widened by one unit on each side so a straight
				// line can still be hit. A horizontal line at Y = 50 with height 0 is tested from
				// 49 to 51.
				if (this.SelectObj.Position.Width < 1f && this.SelectObj.Position.Width > -1f)
				{
					if (left > right)
					{
						left += 1f;
						right -= 1f;
					}
					else
					{
						left -= 1f;
						right += 1f;
					}
				}
				if (this.SelectObj.Position.Height < 1f && this.SelectObj.Position.Height > -1f)
				{
					if (top > bottom)
					{
						top += 1f;
						bottom -= 1f;
					}
					else
					{
						top -= 1f;
						bottom += 1f;
					}
				}
				// The four cases accept either direction of left/right and top/bottom.
				if ((left <= x && x <= right && top <= y && y <= bottom) || (right <= x && x <= left && top <= y && y <= bottom) || (left <= x && x <= right && bottom <= y && y <= top) || (right <= x && x <= left && bottom <= y && y <= top))
				{
					// Objects added here get the menu with delete. Fixed texts get the menu
					// without delete. All other types get only stacking order.
					if (this.SelectObj.ToString() == "LordeVex.FigureObj" || (this.SelectObj.ToString() == "LordeVex.TextObj" && this.SelectObj.DataName == "Text"))
					{
						Point menu1Pos = this.pictureBox1.PointToScreen(e.Location);
						this.contextMenuStrip1.Show(menu1Pos.X, menu1Pos.Y);
						return;
					}
					if (this.SelectObj.ToString() == "LordeVex.TextObj")
					{
						Point menu2Pos = this.pictureBox1.PointToScreen(e.Location);
						this.contextMenuStrip2.Show(menu2Pos.X, menu2Pos.Y);
						return;
					}
					Point menu4Pos = this.pictureBox1.PointToScreen(e.Location);
					this.contextMenuStrip4.Show(menu4Pos.X, menu4Pos.Y);
				}
			}
		}

		/// <summary>
		/// During a drag, the pointer is converted to template units and applied to the selection
		/// according to MoveHandle. Outside a drag, it works out which handle is under the pointer,
		/// only to choose the cursor.
		/// </summary>
		private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.MoveHandle != -1)
			{
				// Positions outside pictureBox1 change nothing, though PrevPos still follows the
				// mouse.
				if (0 <= e.X && e.X <= this.pictureBox1.Bounds.Width && 0 <= e.Y && e.Y <= this.pictureBox1.Bounds.Height)
				{
					float width = this.LabelRect.Width;
					float height = this.LabelRect.Height;
					float scale = 1f;
					float scaleX = width / (float)this.TemplateData.EditSize.Width;
					float scaleY = height / (float)this.TemplateData.EditSize.Height;
					if (scaleX <= scaleY)
					{
						scale = scaleX;
					}
					else
					{
						scale = scaleX;
					}
					float x = (e.Location.X - this.LabelRect.X) / scale;
					float y = (e.Location.Y - this.LabelRect.Y) / scale;
					// Grid snap applies to handle drags only; a body move snaps in its own case.
					// With spacing 10, x = 37.4 gives (int)(42.4 / 10) * 10 = 40.
					if (this.settingdata_GridDisp && this.settingdata_GridFit && this.MoveHandle != 4)
					{
						x = (float)((int)((x + (float)this.settingdata_GridWidth / 2f) / (float)this.settingdata_GridWidth) * this.settingdata_GridWidth);
						y = (float)((int)((y + (float)this.settingdata_GridWidth / 2f) / (float)this.settingdata_GridWidth) * this.settingdata_GridWidth);
					}
					switch (this.MoveHandle)
					{
					// Top-left corner: the right and bottom edges stay fixed. CheckSize may adjust
					// the size for proportions, and a result of 0.1 or less in either direction is
					// ignored, so the box cannot collapse or flip.
					case 0:
					{
						SizeF size = this.CheckSize(this.SelectObj.Position.Right - x, this.SelectObj.Position.Bottom - y);
						if (!(0.1 < size.Width) || !(0.1 < size.Height))
						{
							break;
						}
						x = this.SelectObj.Position.Right - size.Width;
						y = this.SelectObj.Position.Bottom - size.Height;
						this.SelectObj.Position.Width = this.SelectObj.Position.Right - x;
						this.SelectObj.Position.X = x;
						this.SelectObj.Position.Height = this.SelectObj.Position.Bottom - y;
						this.SelectObj.Position.Y = y;
						break;
					}
					// Top-right corner: the left and bottom edges stay fixed.
					case 2:
					{
						SizeF size = this.CheckSize(x - this.SelectObj.Position.Left, this.SelectObj.Position.Bottom - y);
						if (!(0.1 < size.Width) || !(0.1 < size.Height))
						{
							break;
						}
						x = this.SelectObj.Position.Left + size.Width;
						y = this.SelectObj.Position.Bottom - size.Height;
						this.SelectObj.Position.Width = x - this.SelectObj.Position.X;
						this.SelectObj.Position.Height = this.SelectObj.Position.Bottom - y;
						this.SelectObj.Position.Y = y;
						break;
					}
					// Left edge only. The change applies only while the width stays above one
					// unit.
					case 3:
						if (this.SelectObj.Position.Right - x > 1f)
						{
							this.SelectObj.Position.Width = this.SelectObj.Position.Right - x;
							this.SelectObj.Position.X = x;
						}
						break;
					// Right edge only, with the same one-unit minimum.
					case 5:
						if (x - this.SelectObj.Position.Left > 1f)
						{
							this.SelectObj.Position.Width = x - this.SelectObj.Position.Left;
						}
						break;
					// Bottom-left corner: the right and top edges stay fixed.
					case 6:
					{
						SizeF size = this.CheckSize(this.SelectObj.Position.Right - x, y - this.SelectObj.Position.Top);
						if (!(0.1 < size.Width) || !(0.1 < size.Height))
						{
							break;
						}
						x = this.SelectObj.Position.Right - size.Width;
						y = this.SelectObj.Position.Top + size.Height;
						this.SelectObj.Position.Width = this.SelectObj.Position.Right - x;
						this.SelectObj.Position.X = x;
						this.SelectObj.Position.Height = y - this.SelectObj.Position.Y;
						break;
					}
					// Bottom-right corner: the left and top edges stay fixed.
					case 8:
					{
						SizeF size = this.CheckSize(x - this.SelectObj.Position.Left, y - this.SelectObj.Position.Top);
						if (!(0.1 < size.Width) || !(0.1 < size.Height))
						{
							break;
						}
						x = this.SelectObj.Position.Left + size.Width;
						y = this.SelectObj.Position.Top + size.Height;
						this.SelectObj.Position.Width = x - this.SelectObj.Position.X;
						this.SelectObj.Position.Height = y - this.SelectObj.Position.Y;
						break;
					}
					// Start point of a line, with the end point at Right, Bottom kept. Width and
					// height may go negative. With Shift held, the longer axis is kept and the
					// other collapses to 0 at the fixed end. End at (100, 50) and pointer at (40,
					// 58) gives width 60 and height -8, so the line becomes X = 40, Y = 50, width
					// 60, height 0.
					case 9:
					{
						width = this.SelectObj.Position.Right - x;
						height = this.SelectObj.Position.Bottom - y;
						if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
						{
							if (System.Math.Abs(width) >= System.Math.Abs(height))
							{
								// X is set before Width and Y before Height. Width and the
								// collapsed Y were computed from the old Right and Bottom, so the
								// fixed end does not move.
								this.SelectObj.Position.X = x;
								this.SelectObj.Position.Y = this.SelectObj.Position.Bottom;
								this.SelectObj.Position.Width = width;
								this.SelectObj.Position.Height = 0f;
							}
							else
							{
								this.SelectObj.Position.X = this.SelectObj.Position.Right;
								this.SelectObj.Position.Y = y;
								this.SelectObj.Position.Width = 0f;
								this.SelectObj.Position.Height = height;
							}
						}
						else
						{
							this.SelectObj.Position.Width = width;
							this.SelectObj.Position.Height = height;
							this.SelectObj.Position.X = x;
							this.SelectObj.Position.Y = y;
						}
						break;
					}
					// End point of a line, measured from X, Y. Shift zeroes the shorter of the two
					// extents.
					case 10:
						this.SelectObj.Position.Width = x - this.SelectObj.Position.X;
						this.SelectObj.Position.Height = y - this.SelectObj.Position.Y;
						if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
						{
							if (System.Math.Abs(this.SelectObj.Position.Width) >= System.Math.Abs(this.SelectObj.Position.Height))
							{
								this.SelectObj.Position.Height = 0f;
							}
							else
							{
								this.SelectObj.Position.Width = 0f;
							}
						}
						break;
					// With snapping, the position is the starting rectangle plus the total mouse
					// offset. Small moves therefore still add up instead of snapping back on every
					// event. Whichever of the left or right edge is nearer a grid line is snapped,
					// and the same is done vertically. Start X = 12 with width 25, moved +5: the
					// left edge at 17 is 3 from 20, the right edge at 42 is 2 from 40, so X = 40 -
					// 25 = 15.
					case 4:
						if (this.settingdata_GridDisp && this.settingdata_GridFit)
						{
							float moveX = (float)(e.X - this.StartPos.X) / scale;
							float moveY = (float)(e.Y - this.StartPos.Y) / scale;
							RectangleF stratRect = this.StratRect;
							stratRect.Offset(moveX, moveY);
							int snapLeft = (int)((stratRect.Left + (float)this.settingdata_GridWidth / 2f) / (float)this.settingdata_GridWidth) * this.settingdata_GridWidth;
							int snapRight = (int)((stratRect.Right + (float)this.settingdata_GridWidth / 2f) / (float)this.settingdata_GridWidth) * this.settingdata_GridWidth;
							if (System.Math.Abs(stratRect.Left - (float)snapLeft) < System.Math.Abs(stratRect.Right - (float)snapRight))
							{
								this.SelectObj.Position.X = (float)snapLeft;
							}
							else
							{
								this.SelectObj.Position.X = (float)snapRight - stratRect.Width;
							}
							int snapTop = (int)((stratRect.Top + (float)this.settingdata_GridWidth / 2f) / (float)this.settingdata_GridWidth) * this.settingdata_GridWidth;
							int snapBottom = (int)((stratRect.Bottom + (float)this.settingdata_GridWidth / 2f) / (float)this.settingdata_GridWidth) * this.settingdata_GridWidth;
							if (System.Math.Abs(stratRect.Top - (float)snapTop) < System.Math.Abs(stratRect.Bottom - (float)snapBottom))
							{
								this.SelectObj.Position.Y = (float)snapTop;
							}
							else
							{
								this.SelectObj.Position.Y = (float)snapBottom - stratRect.Height;
							}
						}
						else
						{
							// Without snapping, the object moves by the change since the previous
							// event, which is why PrevPos is updated afterwards.
							float dx = (float)(e.X - this.PrevPos.X) / scale;
							float dy = (float)(e.Y - this.PrevPos.Y) / scale;
							this.SelectObj.Position.Offset(dx, dy);
						}
						break;
					}
				}
				this.PrevPos = e.Location;
				this.pictureBox1.Invalidate();
			}
			// During a drag the cursor follows MoveHandle. Otherwise it follows the handle under
			// the pointer, and -1 means no handle.
			int handle = this.MoveHandle;
			if (this.MoveHandle == -1 && this.SelectObj != null)
			{
				float width = this.LabelRect.Width;
				float height = this.LabelRect.Height;
				float scale = 1f;
				float scaleX = width / (float)this.TemplateData.EditSize.Width;
				float scaleY = height / (float)this.TemplateData.EditSize.Height;
				if (scaleX <= scaleY)
				{
					scale = scaleX;
				}
				else
				{
					scale = scaleX;
				}
				float x = (e.Location.X - this.LabelRect.X) / scale;
				float y = (e.Location.Y - this.LabelRect.Y) / scale;
				RectangleF frameRect = this.SelectObj.GetFrameRect();
				if (this.SelectObj.ToString() == "LordeVex.HeaderObj")
				{
					handle = Utils.CheckHandle(new PointF(x, y), frameRect, 3);
				}
				else if (this.SelectObj.ToString() == "LordeVex.FigureObj" && ((FigureObj)this.SelectObj).Type == FigureType.Line)
				{
					handle = Utils.CheckHandle(new PointF(x, y), frameRect, 2);
				}
				else if (this.SelectObj.ToString() == "LordeVex.TextObj")
				{
					handle = Utils.CheckHandle(new PointF(x, y), frameRect, 1);
				}
				else
				{
					handle = Utils.CheckHandle(new PointF(x, y), frameRect, 0);
				}
			}
			this.Cursor = Utils.GetCursors(handle);
		}

		/// <summary>
		/// Ends any drag. FinishResize is called on every release that ended a drag, plain moves
		/// included.
		/// </summary>
		private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
		{
			if (this.MoveHandle != -1)
			{
				this.MoveHandle = -1;
				if (this.SelectObj != null)
				{
					this.SelectObj.FinishResize();
				}
				this.pictureBox1.Invalidate();
			}
		}

		/// <summary>
		/// Opens the property dialog for the object under a left double click. Only lines,
		/// rectangles and text objects have a dialog; other types do nothing.
		/// </summary>
		private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				float width = this.LabelRect.Width;
				float height = this.LabelRect.Height;
				float scale = 1f;
				float scaleX = width / (float)this.TemplateData.EditSize.Width;
				float scaleY = height / (float)this.TemplateData.EditSize.Height;
				if (scaleX <= scaleY)
				{
					scale = scaleX;
				}
				else
				{
					scale = scaleX;
				}
				float x = (e.Location.X - this.LabelRect.X) / scale;
				float y = (e.Location.Y - this.LabelRect.Y) / scale;
				BasedObj hitObj = this.TemplateData.SelectObj(x, y);
				if (hitObj != null)
				{
					hitObj = this.Property(hitObj);
				}
			}
		}

		/// <summary>
		/// Selects the object and repaints, then runs DoEvents so the selection frame is visible
		/// before a modal dialog opens. MoveHandle is cleared to end the body move that the double
		/// click's MouseDown started. Returns the dialog's object on OK, otherwise the one passed
		/// in.
		/// </summary>
		private BasedObj Property(BasedObj Obj)
		{
			if (Obj.ToString() == "LordeVex.FigureObj")
			{
				this.MoveHandle = -1;
				this.SelectObj = Obj;
				this.pictureBox1.Invalidate();
				Application.DoEvents();
				// Lines and rectangles use different dialogs.
				if (((FigureObj)Obj).Type == FigureType.Line)
				{
					FigProp figProp = new FigProp();
					figProp.Obj = (FigureObj)Obj;
					figProp.ShowDialog();
					if (figProp.DialogResult == DialogResult.OK)
					{
						Obj = figProp.Obj;
						this.pictureBox1.Invalidate();
					}
				}
				else
				{
					FigRectProp figRectProp = new FigRectProp();
					figRectProp.Obj = (FigureObj)Obj;
					figRectProp.ShowDialog();
					if (figRectProp.DialogResult == DialogResult.OK)
					{
						Obj = figRectProp.Obj;
						this.pictureBox1.Invalidate();
					}
				}
			}
			else if (Obj.ToString() == "LordeVex.TextObj")
			{
				this.MoveHandle = -1;
				this.SelectObj = Obj;
				this.pictureBox1.Invalidate();
				Application.DoEvents();
				using FontProp fontProp = new FontProp();
				fontProp.Obj = (TextObj)Obj;
				fontProp.ShowDialog();
				if (fontProp.DialogResult == DialogResult.OK)
				{
					// Only free text has its width recomputed from the new text and font. Fixed
					// data texts keep the width they had.
					if (fontProp.Obj.DataName == "Text")
					{
						fontProp.Obj.Position.Width = this.CaltTextWidth(fontProp.Obj);
					}
					Obj = fontProp.Obj;
					this.pictureBox1.Invalidate();
				}
			}
			return Obj;
		}

		/// <summary>
		/// Returns the requested size, adjusted to BaseRatio for rectangles (unless Shift is held),
		/// illustrations and stamps. Lines, texts and headers resize freely. Whichever side is too
		/// short for the ratio is enlarged. With BaseRatio 2, a request of 30 by 20 becomes 40 by
		/// 20, and 50 by 20 becomes 50 by 25.
		/// </summary>
		private SizeF CheckSize(float Width, float Height)
		{
			bool shift = false;
			if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
			{
				shift = true;
			}
			SizeF result = new SizeF(Width, Height);
			if ((this.SelectObj.ToString() == "LordeVex.FigureObj" && !shift) || this.SelectObj.ToString() == "LordeVex.IllustObj" || this.SelectObj.ToString() == "LordeVex.StampObj")
			{
				float ratio = Width / Height;
				if (this.BaseRatio > ratio)
				{
					result.Width = Height * this.BaseRatio;
				}
				else
				{
					result.Height = Width / this.BaseRatio;
				}
			}
			return result;
		}

		/// <summary>
		/// Repainting recomputes LabelRect for the new size, which the mouse handlers depend on.
		/// </summary>
		private void pictureBox1_Resize(object sender, EventArgs e)
		{
			this.pictureBox1.Invalidate();
		}

		/// <summary>
		/// Draws a coloured border around each group panel. Width and height are reduced by one so
		/// the right and bottom edges fall inside the panel.
		/// </summary>
		private void panel1_Paint(object sender, PaintEventArgs e)
		{
			Rectangle bounds = this.panel1.Bounds;
			bounds.Offset(-bounds.Left, -bounds.Top);
			bounds.Width--;
			bounds.Height--;
			Pen pen = new Pen(Color.LightGreen, 1f);
			e.Graphics.DrawRectangle(pen, bounds);
		}

		private void panel2_Paint(object sender, PaintEventArgs e)
		{
			Rectangle bounds = this.panel2.Bounds;
			bounds.Offset(-bounds.Left, -bounds.Top);
			bounds.Width--;
			bounds.Height--;
			Pen pen = new Pen(Color.Red, 1f);
			e.Graphics.DrawRectangle(pen, bounds);
		}

		private void panel3_Paint(object sender, PaintEventArgs e)
		{
			Rectangle bounds = this.panel3.Bounds;
			bounds.Offset(-bounds.Left, -bounds.Top);
			bounds.Width--;
			bounds.Height--;
			Pen pen = new Pen(Color.Blue, 1f);
			e.Graphics.DrawRectangle(pen, bounds);
		}

		/// <summary>
		/// Copies the "all own company" state to every group-2 box. Each assignment that changes a
		/// box runs checkBox_CheckedChanged for it.
		/// </summary>
		private void checkBox100_CheckedChanged(object sender, EventArgs e)
		{
			if (this.DialbleProc)
			{
				return;
			}
			bool allChecked = this.checkBox100.Checked;
			for (int i = 0; i < this.DataIndexTable.GetLength(0); i++)
			{
				if (this.DataIndexTable[i].DataType == 2)
				{
					Control[] found = base.Controls.Find(this.DataIndexTable[i].ControlName, true);
					if (found.Length > 0)
					{
						CheckBox checkBox = (CheckBox)found[0];
						checkBox.Checked = allChecked;
					}
				}
			}
		}

		/// <summary>
		/// The same for the customer boxes in group 3.
		/// </summary>
		private void checkBox200_CheckedChanged(object sender, EventArgs e)
		{
			if (this.DialbleProc)
			{
				return;
			}
			bool allChecked = this.checkBox200.Checked;
			for (int i = 0; i < this.DataIndexTable.GetLength(0); i++)
			{
				if (this.DataIndexTable[i].DataType == 3)
				{
					Control[] found = base.Controls.Find(this.DataIndexTable[i].ControlName, true);
					if (found.Length > 0)
					{
						CheckBox checkBox = (CheckBox)found[0];
						checkBox.Checked = allChecked;
					}
				}
			}
		}

		/// <summary>
		/// Finds the group 1 or 2 entry whose Title equals the box's text and sets Enable on every
		/// item with that keyword. Turning an item on selects it so its frame is drawn; turning it
		/// off clears the selection. Group 3 entries with the same title, such as 会社名, are not
		/// touched.
		/// </summary>
		private void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			for (int i = 0; i < this.DataIndexTable.GetLength(0); i++)
			{
				if (this.DataIndexTable[i].DataType != 3 && checkBox.Text == this.DataIndexTable[i].Title)
				{
					string keyWord = this.DataIndexTable[i].KeyWord;
					for (int j = 0; j < this.TemplateData.EditDataList.Count; j++)
					{
						if (keyWord == this.TemplateData.EditDataList[j].DataName)
						{
							this.TemplateData.EditDataList[j].Enable = checkBox.Checked;
							if (checkBox.Checked)
							{
								this.SelectObj = this.TemplateData.EditDataList[j];
							}
							else
							{
								this.SelectObj = null;
							}
							this.pictureBox1.Invalidate();
						}
					}
				}
			}
			this.UpdateAllCehck();
		}

		/// <summary>
		/// The group 3 counterpart of checkBox_CheckedChanged, so that customer boxes do not switch
		/// the own-company item with the same title.
		/// </summary>
		private void checkBox_CheckedChangedTori(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			for (int i = 0; i < this.DataIndexTable.GetLength(0); i++)
			{
				if (this.DataIndexTable[i].DataType == 3 && checkBox.Text == this.DataIndexTable[i].Title)
				{
					string keyWord = this.DataIndexTable[i].KeyWord;
					for (int j = 0; j < this.TemplateData.EditDataList.Count; j++)
					{
						if (keyWord == this.TemplateData.EditDataList[j].DataName)
						{
							this.TemplateData.EditDataList[j].Enable = checkBox.Checked;
							if (checkBox.Checked)
							{
								this.SelectObj = this.TemplateData.EditDataList[j];
							}
							else
							{
								this.SelectObj = null;
							}
							this.pictureBox1.Invalidate();
						}
					}
				}
			}
			this.UpdateAllCehck();
		}

		/// <summary>
		/// Checks the "all" box of a group only when every box in that group is checked. A disabled
		/// box is unchecked, so a data item missing from the template keeps the "all" box clear.
		/// The values left after the last pass reflect every entry.
		/// </summary>
		private void UpdateAllCehck()
		{
			bool allOwnChecked = true;
			bool allToriChecked = true;
			for (int i = 0; i < this.DataIndexTable.GetLength(0); i++)
			{
				Control[] found = base.Controls.Find(this.DataIndexTable[i].ControlName, true);
				if (found.Length > 0)
				{
					CheckBox checkBox = (CheckBox)found[0];
					if (this.DataIndexTable[i].DataType == 2)
					{
						if (!checkBox.Checked)
						{
							allOwnChecked = false;
						}
					}
					else if (this.DataIndexTable[i].DataType == 3 && !checkBox.Checked)
					{
						allToriChecked = false;
					}
				}
				// DialbleProc stops the "all" handlers from pushing these values back onto the
				// group boxes.
				this.DialbleProc = true;
				this.checkBox100.Checked = allOwnChecked;
				this.checkBox200.Checked = allToriChecked;
				this.DialbleProc = false;
			}
		}

		/// <summary>
		/// Maps the selected row back to an object using the same filter as PrevObjectList, and
		/// makes it the selection.
		/// </summary>
		private void ObjectListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			int selected = -1;
			try
			{
				// SelectedItems is empty while an item is being deselected. The throw is caught
				// and selected stays -1, so the selection is left as it was.
				selected = this.ObjectListView.SelectedItems[0].Index;
			}
			catch
			{
			}
			if (selected != -1)
			{
				int row = 0;
				for (int i = 0; i < this.TemplateData.EditDataList.Count; i++)
				{
					BasedObj basedObj = this.TemplateData.EditDataList[i];
					if (basedObj.ToString() == "LordeVex.FigureObj" || (basedObj.ToString() == "LordeVex.TextObj" && basedObj.DataName == "Text"))
					{
						if (selected == row)
						{
							this.SelectObj = basedObj;
							this.pictureBox1.Invalidate();
							break;
						}
						row++;
					}
				}
			}
		}

		/// <summary>
		/// Opens a font dialog for a new free text. Cancel adds nothing. On OK the text is sized by
		/// CaltTextWidth with height equal to FontSize and centred on the page. With a 1000 by 500
		/// page, width 120 and size 20, it lands at (440, 240).
		/// </summary>
		private void button_add_text_Click(object sender, EventArgs e)
		{
			using FontProp fontProp = new FontProp();
			fontProp.Obj = new TextObj();
			fontProp.Obj.DataName = "Text";
			fontProp.ShowDialog();
			if (fontProp.DialogResult != DialogResult.OK)
			{
				return;
			}
			float width = this.CaltTextWidth(fontProp.Obj);
			float height = fontProp.Obj.FontSize;
			fontProp.Obj.Enable = true;
			fontProp.Obj.Position = new RectangleF((float)(this.TemplateData.EditSize.Width / 2) - width / 2f, (float)(this.TemplateData.EditSize.Height / 2) - height / 2f, width, height);
			// Index 0 puts it at the bottom of the stacking order and in the first row of the list
			// view.
			this.TemplateData.EditDataList.Insert(0, fontProp.Obj);
			this.PrevObjectList();
			this.SelectObj = fontProp.Obj;
			this.pictureBox1.Invalidate();
		}

		/// <summary>
		/// Measures the text at ten times the font size, which lessens the effect of rounding to
		/// whole pixels. It returns the width scaled so the height equals FontSize. FontSize 20
		/// measured at 900 by 300 gives 20 * 900 / 300 = 60.
		/// </summary>
		private float CaltTextWidth(TextObj Obj)
		{
			System.Drawing.Graphics graphics = base.CreateGraphics();
			Font font = new Font(Obj.FontName, Obj.FontSize * 10f);
			Size size = TextRenderer.MeasureText(graphics, Obj.DrawText, font);
			font.Dispose();
			graphics.Dispose();
			return Obj.FontSize * (float)size.Width / (float)size.Height;
		}

		/// <summary>
		/// A new line starts as the 20 by 20 box that CreateFigureObj gives it, so it appears as a
		/// diagonal.
		/// </summary>
		private void button_add_line_Click(object sender, EventArgs e)
		{
			FigureObj figureObj = new FigureObj();
			figureObj.Type = FigureType.Line;
			figureObj.DataName = "Line";
			figureObj.LineColor = Color.Black;
			figureObj.ColorFlag = 1;
			this.CreateFigureObj(figureObj);
		}

		private void button_add_rect_Click(object sender, EventArgs e)
		{
			FigureObj figureObj = new FigureObj();
			figureObj.Type = FigureType.Rect;
			figureObj.DataName = "Rect";
			figureObj.FillColor = Color.Black;
			figureObj.ColorFlag = 1;
			this.CreateFigureObj(figureObj);
		}

		/// <summary>
		/// Places a 20 by 20 figure at the page centre, inserts it at index 0, selects it and
		/// refreshes the list. With a 1000 by 500 page it sits at (490, 240).
		/// </summary>
		private void CreateFigureObj(FigureObj Obj)
		{
			int width = 20;
			int height = 20;
			Obj.Enable = true;
			Obj.Position = new RectangleF((float)(this.TemplateData.EditSize.Width / 2 - width / 2), (float)(this.TemplateData.EditSize.Height / 2 - height / 2), (float)width, (float)height);
			this.TemplateData.EditDataList.Insert(0, Obj);
			this.PrevObjectList();
			this.SelectObj = Obj;
			this.pictureBox1.Invalidate();
		}

		/// <summary>
		/// Grid settings change only when the dialog returns OK.
		/// </summary>
		private void button_grid_Click(object sender, EventArgs e)
		{
			GridSetting gridSetting = new GridSetting();
			gridSetting.GridDisp = this.settingdata_GridDisp;
			gridSetting.GridFit = this.settingdata_GridFit;
			gridSetting.GridWidth = this.settingdata_GridWidth;
			gridSetting.GridColor = this.settingdata_GridColor;
			if (gridSetting.ShowDialog() == DialogResult.OK)
			{
				this.settingdata_GridDisp = gridSetting.GridDisp;
				this.settingdata_GridFit = gridSetting.GridFit;
				this.settingdata_GridWidth = gridSetting.GridWidth;
				this.settingdata_GridColor = gridSetting.GridColor;
				this.pictureBox1.Invalidate();
			}
		}

		/// <summary>
		/// Writes no file. It only closes with DialogResult OK and leaves the edited layout in
		/// TemplateData for GetTemplateData or SaveTemplateData.
		/// </summary>
		private void button_save_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		/// <summary>
		/// Closes only after the user confirms. DialogResult is not set to OK on this path.
		/// </summary>
		private void button_close_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("編集内容は全て失われます。\n終了していいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				base.Close();
			}
		}

		private void toolStripMenuItem_edit_Click(object sender, EventArgs e)
		{
			if (this.SelectObj != null)
			{
				this.Property(this.SelectObj);
			}
		}

		private void toolStripMenuItem_delete_Click(object sender, EventArgs e)
		{
			this.DeleteObj();
		}

		/// <summary>
		/// Only lines, rectangles and free texts can be removed. Fixed data items can only be
		/// hidden with their check boxes.
		/// </summary>
		private void DeleteObj()
		{
			if (this.SelectObj == null)
			{
				return;
			}
			if (this.SelectObj.ToString() == "LordeVex.FigureObj" || (this.SelectObj.ToString() == "LordeVex.TextObj" && this.SelectObj.DataName == "Text"))
			{
				for (int i = 0; i < this.TemplateData.EditDataList.Count; i++)
				{
					BasedObj basedObj = this.TemplateData.EditDataList[i];
					if (this.SelectObj == basedObj)
					{
						this.TemplateData.EditDataList.RemoveAt(i);
						this.PrevObjectList();
						this.SelectObj = null;
						this.pictureBox1.Invalidate();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Moves the selection to the end of EditDataList. An object already last, or no selection,
		/// changes nothing.
		/// </summary>
		private void ToolStripMenuItem_Front_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.TemplateData.EditDataList.Count; i++)
			{
				BasedObj basedObj = this.TemplateData.EditDataList[i];
				if (this.SelectObj == basedObj)
				{
					if (i + 1 >= this.TemplateData.EditDataList.Count)
					{
						break;
					}
					this.TemplateData.EditDataList.RemoveAt(i);
					this.TemplateData.EditDataList.Add(basedObj);
					this.PrevObjectList();
					this.pictureBox1.Invalidate();
					return;
				}
			}
		}

		/// <summary>
		/// Swaps the selection with the next item, unless it is already last.
		/// </summary>
		private void ToolStripMenuItem_Forward_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.TemplateData.EditDataList.Count; i++)
			{
				BasedObj obj = this.TemplateData.EditDataList[i];
				if (this.SelectObj == obj)
				{
					if (i + 1 >= this.TemplateData.EditDataList.Count)
					{
						break;
					}
					this.TemplateData.EditDataList.RemoveAt(i);
					this.TemplateData.EditDataList.Insert(i + 1, obj);
					this.PrevObjectList();
					this.pictureBox1.Invalidate();
					return;
				}
			}
		}

		/// <summary>
		/// Swaps the selection with the previous item, unless it is already first.
		/// </summary>
		private void ToolStripMenuItem_Back_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.TemplateData.EditDataList.Count; i++)
			{
				BasedObj obj = this.TemplateData.EditDataList[i];
				if (this.SelectObj == obj)
				{
					if (0 >= i)
					{
						break;
					}
					this.TemplateData.EditDataList.RemoveAt(i);
					this.TemplateData.EditDataList.Insert(i - 1, obj);
					this.PrevObjectList();
					this.pictureBox1.Invalidate();
					return;
				}
			}
		}

		/// <summary>
		/// Moves the selection to index 0, unless it is already there.
		/// </summary>
		private void ToolStripMenuItem_Bottom_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.TemplateData.EditDataList.Count; i++)
			{
				BasedObj obj = this.TemplateData.EditDataList[i];
				if (this.SelectObj == obj)
				{
					if (0 >= i)
					{
						break;
					}
					this.TemplateData.EditDataList.RemoveAt(i);
					this.TemplateData.EditDataList.Insert(0, obj);
					this.PrevObjectList();
					this.pictureBox1.Invalidate();
					return;
				}
			}
		}

		/// <summary>
		/// Runs on every close and stores the maximized flag and the current bounds for the next
		/// Load.
		/// </summary>
		private void TemplateEditor_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.EnvInfo.TempEditorMaxMized = (base.WindowState == FormWindowState.Maximized);
			this.EnvInfo.TempEditorPos.X = base.Left;
			this.EnvInfo.TempEditorPos.Y = base.Top;
			this.EnvInfo.TempEditorPos.Width = base.Width;
			this.EnvInfo.TempEditorPos.Height = base.Height;
		}

		/// <summary>
		/// Delete removes the selected added object from anywhere in the form, as KeyPreview routes
		/// keys here first.
		/// </summary>
		private void TemplateEditor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				this.DeleteObj();
			}
		}

		/// <summary>
		/// Builds the text for SetParameterText, one line per keyword: keyword, quoted display
		/// text, then fixed trailing fields. Empty own-company and customer fields are replaced
		/// with bracketed titles, and a filled postal code gets a 〒 prefix. Stamp keywords use a
		/// different shape, holding a label and an image path, and are written only when the image
		/// file exists.
		/// </summary>
		private string CreateFrameText()
		{
			TypeOfEnvironment6 envInfo = this.EnvInfo;
			if (envInfo.Post == "")
			{
				envInfo.Post = "(郵便番号)";
			}
			else
			{
				envInfo.Post = "〒" + envInfo.Post;
			}
			if (envInfo.Address1 == "")
			{
				envInfo.Address1 = "(会社住所1)";
			}
			if (envInfo.Address2 == "")
			{
				envInfo.Address2 = "(会社住所2)";
			}
			if (envInfo.CompanyName == "")
			{
				envInfo.CompanyName = "(会社名)";
			}
			if (envInfo.Belong == "")
			{
				envInfo.Belong = "(所属部署)";
			}
			if (envInfo.Position == "")
			{
				envInfo.Position = "(役職)";
			}
			if (envInfo.Representative == "")
			{
				envInfo.Representative = "(担当者)";
			}
			if (envInfo.Tel1 == "")
			{
				envInfo.Tel1 = "(電話)";
			}
			if (envInfo.Tel2 == "")
			{
				envInfo.Tel2 = "(FAX)";
			}
			if (envInfo.BankName == "")
			{
				envInfo.BankName = "(銀行／支店名)";
			}
			if (envInfo.AccountNo == "")
			{
				envInfo.AccountNo = "(口座番号)";
			}
			if (envInfo.AccountName == "")
			{
				envInfo.AccountName = "(口座名義人)";
			}
			if (envInfo.BankName == "")
			{
				envInfo.BankName = "振込先銀行／支店名";
			}
			if (envInfo.AccountNo == "")
			{
				envInfo.AccountNo = "口座番号";
			}
			if (envInfo.AccountName == "")
			{
				envInfo.AccountName = "口座名義人";
			}
			LordeVexData lordeVexData = new LordeVexData();
			string comStampPath = lordeVexData.GetFilePath(lordeVexData.GetImageFolderPath(), "ComStamp.bmp");
			string stamp1Path = lordeVexData.GetFilePath(lordeVexData.GetImageFolderPath(), "Stamp1.bmp");
			string stamp2Path = lordeVexData.GetFilePath(lordeVexData.GetImageFolderPath(), "Stamp2.bmp");
			string stamp3Path = lordeVexData.GetFilePath(lordeVexData.GetImageFolderPath(), "Stamp3.bmp");
			string addrStampPath = lordeVexData.GetFilePath(lordeVexData.GetImageFolderPath(), "AddrStamp.bmp");
			TypeOfDocument5 docData = this.DocData;
			if (docData.Transaction.Code == "")
			{
				docData.Transaction.Code = "(会社コード)";
			}
			if (docData.Transaction.Post == "")
			{
				docData.Transaction.Post = "(郵便番号)";
			}
			else
			{
				docData.Transaction.Post = "〒" + docData.Transaction.Post;
			}
			if (docData.Transaction.Addr1 == "")
			{
				docData.Transaction.Addr1 = "(会社住所１)";
			}
			if (docData.Transaction.Addr2 == "")
			{
				docData.Transaction.Addr2 = "(会社住所２)";
			}
			if (docData.Transaction.CompanyName == "")
			{
				docData.Transaction.CompanyName = "(会社名)";
			}
			if (docData.Transaction.Kana == "")
			{
				docData.Transaction.Kana = "(フリガナ)";
			}
			if (docData.Transaction.ReceiptNo == "")
			{
				docData.Transaction.ReceiptNo = "(伝票番号)";
			}
			if (docData.Transaction.Belong == "")
			{
				docData.Transaction.Belong = "(所属部署)";
			}
			if (docData.Transaction.Position == "")
			{
				docData.Transaction.Position = "(役職)";
			}
			if (docData.Transaction.CustomerName == "")
			{
				docData.Transaction.CustomerName = "(担当者)";
			}
			if (docData.Transaction.TelNo == "")
			{
				docData.Transaction.TelNo = "(電話)";
			}
			if (docData.Transaction.FaxNo == "")
			{
				docData.Transaction.FaxNo = "(FAX)";
			}
			string text = "";
			text += "title,\"(帳票タイトル)\",0xff000000,0\n";
			text += "comment0,\"(コメント)\",0xff000000,0\n";
			text += "h_goukeikingaku,\"(合計欄)\",0xff000000,0\n";
			// When the address stamp is in use and the layout is not Zyuryo, the own-company
			// address items get a single space as text, and the stamp image is added as syahan if
			// it exists.
			if (this.LayoutType != LayoutFormatType.Zyuryo && envInfo.isUseAddrStamp)
			{
				if (File.Exists(addrStampPath))
				{
					text = text + "syahan,\"" + addrStampPath + "\"\n";
				}
				text += "my-zip,\" \",0xff000000,0\n";
				text += "my-add1,\" \",0xff000000,0\n";
				text += "my-add2,\" \",0xff000000,0\n";
				text += "my-name,\" \",0xff000000,0\n";
				text += "my-belong,\" \",0xff000000,0\n";
				text += "my-position,\" \",0xff000000,0\n";
				text += "my-tantou,\" \",0xff000000,0\n";
				text += "my-tel,\" \",0xff000000,0\n";
				text += "my-fax,\" \",0xff000000,0\n";
			}
			else
			{
				text = text + "my-zip,\"" + envInfo.Post + "\",0xff000000,0\n";
				text = text + "my-add1,\"" + envInfo.Address1 + "\",0xff000000,0\n";
				text = text + "my-add2,\"" + envInfo.Address2 + "\",0xff000000,0\n";
				text = text + "my-name,\"" + envInfo.CompanyName + "\",0xff000000,0\n";
				text = text + "my-belong,\"" + envInfo.Belong + "\",0xff000000,0\n";
				text = text + "my-position,\"" + envInfo.Position + "\",0xff000000,0\n";
				text = text + "my-tantou,\"" + envInfo.Representative + "\",0xff000000,0\n";
				text = text + "my-tel,\"" + envInfo.Tel1 + "\",0xff000000,0\n";
				text = text + "my-fax,\"" + envInfo.Tel2 + "\",0xff000000,0\n";
			}
			if (File.Exists(stamp1Path))
			{
				text = text + "kenin,\"検\u3000印\",\"" + stamp1Path + "\"\n";
			}
			if (File.Exists(stamp2Path))
			{
				text = text + "tantou,\"担当者\",\"" + stamp2Path + "\"\n";
			}
			if (File.Exists(stamp3Path))
			{
				text = text + "syounin,\"承\u3000認\",\"" + stamp3Path + "\"\n";
			}
			// The company stamp needs the setting on, a layout other than Zyuryo, and the image
			// file present.
			if (envInfo.isUseCompanyStamp && this.LayoutType != LayoutFormatType.Zyuryo && File.Exists(comStampPath))
			{
				text = text + "kaisyain,\"" + comStampPath + "\"\n";
			}
			text = text + "bank-branch,\"" + envInfo.BankName + "\",0xff000000,0\n";
			text = text + "bank-no,\"" + envInfo.AccountNo + "\",0xff000000,0\n";
			text = text + "bank-name,\"" + envInfo.AccountName + "\",0xff000000,0\n";
			text = text + "hakkou-date,\"" + docData.Transaction.Year + "\",0xff000000,0\n";
			text = text + "tori-code,\"コード:" + docData.Transaction.Code + "\",0xff000000,0\n";
			text = text + "tori-zip,\"" + docData.Transaction.Post + "\",0xff000000,0\n";
			text = text + "tori-add1,\"" + docData.Transaction.Addr1 + "\",0xff000000,0\n";
			text = text + "tori-add2,\"" + docData.Transaction.Addr2 + "\",0xff000000,0\n";
			text = text + "tori-name,\"" + docData.Transaction.CompanyName + "\",0xff000000,0\n";
			text = text + "tori-kana,\"" + docData.Transaction.Kana + "\",0xff000000,0\n";
			text = text + "denpyou-no,\"No." + docData.Transaction.ReceiptNo + "\",0xff000000,0\n";
			text = text + "tori-belong,\"" + docData.Transaction.Belong + "\",0xff000000,0\n";
			text = text + "tori-position,\"" + docData.Transaction.Position + "\",0xff000000,0\n";
			text = text + "tori-tantou,\"" + docData.Transaction.CustomerName + "\",0xff000000,0\n";
			text = text + "tori-tel,\"" + docData.Transaction.TelNo + "\",0xff000000,0\n";
			text = text + "tori-fax,\"" + docData.Transaction.FaxNo + "\",0xff000000,0\n";
			text += "comment1,\"(コメント１)\",0xff000000,0\n";
			text += "comment2,\"(コメント２)\",0xff000000,0\n";
			text += "comment3,\"(コメント３)\",0xff000000,0\n";
			text += "comment4,\"(コメント４)\",0xff000000,0\n";
			text += "f-bikou,\"(備考)\",0xff000000,0\n";
			text += "gousei_bikou,\"(備考（合計請求用）)\",0xff000000,0\n";
			text += "inshi,\"収入印紙\",\n";
			text += "zenkai,\"前回請求額\",0xff000000,0\n";
			text += "nyuukin,\"御入金額\",0xff000000,0\n";
			text += "kurikoshi,\"繰越金額\",0xff000000,0\n";
			text += "okaiage,\"御買上金額\",0xff000000,0\n";
			text += "gouseizei,\"諸費税額\",0xff000000,0\n";
			text += "konkaiseikyuu,\" 今回御請求額 \",0xff000000,0\n";
			text += "goukeikingaku,\" 合計金額 \",0xff000000,0\n";
			text += "tadashigaki,\"但し書き \",0xff000000,0\n";
			text += "comment1a,\"(コメント)\",0xff000000,0\n";
			text += "comment2a,\"(コメント)\",0xff000000,0\n";
			text += "comment3a,\"(コメント)\",0xff000000,0\n";
			text += "comment4a,\"(コメント)\",0xff000000,0\n";
			text += "comment1b,\"(コメント)\",0xff000000,0\n";
			text += "comment2b,\"(コメント)\",0xff000000,0\n";
			text += "comment3b,\"(コメント)\",0xff000000,0\n";
			return text + "comment4b,\"(コメント)\",0xff000000,0\n";
		}

		/// <summary>
		/// One row of DataIndexTable.
		/// </summary>
		private struct ControlInfo
		{
			public string Title;

			public string KeyWord;

			public string ControlName;

			/// <summary>
			/// Group number: 1 for print settings, 2 for own company, 3 for customer. It decides
			/// which handler and which "all" box an entry belongs to.
			/// </summary>
			public int DataType;

			public ControlInfo(string _Title, string _KeyWord, string _ControlName, int _Type)
			{
				this.Title = _Title;
				this.KeyWord = _KeyWord;
				this.ControlName = _ControlName;
				this.DataType = _Type;
			}
		}
	}
}
