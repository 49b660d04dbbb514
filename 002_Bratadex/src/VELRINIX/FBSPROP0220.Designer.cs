namespace VELRINIX
{
	public class FBSPROP0220 : global::VELRINIX.VELRINIXExForm
	{
		public string SessionId
		{
			get
			{
				return this.m_strSessionId;
			}
			set
			{
				this.m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				return this.m_strTerminalAuthId;
			}
			set
			{
				this.m_strTerminalAuthId = value;
			}
		}

		public global::VELRINIX.VELRINIXExForm BackTo
		{
			get
			{
				return this.m_frmBackTo;
			}
			set
			{
				this.m_frmBackTo = value;
			}
		}

		public FBSPROP0220()
		{
			global::System.Boolean flag = false;
			try
			{
				this.m_strSessionId = null;
				this.m_strTerminalAuthId = null;
				this.InitializeComponent();
				this.Load += new global::System.EventHandler(this.Form_Load);
				this.btnBack.Command += new global::Bratadex.Delegate.ButtonCommandHandler(this.btnBack_OnCommand);
				this.btnNext.Command += new global::Bratadex.Delegate.ButtonCommandHandler(this.btnNext_OnCommand);
				this.btnSelectFromPc.Command += new global::Bratadex.Delegate.ButtonCommandHandler(this.btnSelectFromPc_OnCommand);
				this.txtFile.TextChanged += new global::System.EventHandler(this.txtFile_OnTextChanged);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public global::System.Boolean Show1(global::System.String strSessionId, global::System.String strTerminalAuthId, global::VELRINIX.VELRINIXExForm frmBackTo)
		{
			if (global::System.String.IsNullOrEmpty(strSessionId))
			{
				return false;
			}
			if (frmBackTo != null)
			{
				this.m_frmBackTo = frmBackTo;
			}
			this.m_strSessionId = strSessionId;
			this.m_strTerminalAuthId = strTerminalAuthId;
			if (frmBackTo != null && !frmBackTo.IsDisposed)
			{
				global::System.Drawing.Point location;
				global::System.Drawing.Point location2 = frmBackTo.Location;
				this.Location = location2;
				location = this.Location;
				this.setLocation(location);
			}
			base.Show();
			base.Activate();
			base.ActiveControl = null;
			return true;
		}

		private void Form_Load(global::System.Object sender, global::System.EventArgs e)
		{
		}

		private void btnBack_OnCommand(global::System.Object sender, global::Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			base.Hide();
			global::VELRINIX.VELRINIXExForm frmBackTo = this.m_frmBackTo;
			if (frmBackTo != null && !frmBackTo.IsDisposed)
			{
				global::System.Drawing.Point location;
				global::System.Drawing.Point location2 = this.Location;
				this.m_frmBackTo.setLocation(location2);
				location = this.Location;
				this.m_frmBackTo.Location = location;
				this.m_frmBackTo.Show();
				this.m_frmBackTo.Activate();
			}
		}

		private void btnNext_OnCommand(global::System.Object sender, global::Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			global::System.Int32 i = 0;
			try
			{
				global::System.IO.TextReader textReader;
				global::System.IO.FileStream fileStream = new global::System.IO.FileStream(this.txtFile.Text, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read, global::System.IO.FileShare.ReadWrite);
				textReader = new global::System.IO.StreamReader(fileStream);
				while (textReader.Peek() >= 0)
				{
					textReader.ReadLine();
					i++;
				}
				textReader.Close();
				fileStream.Close();
			}
			catch (global::System.IO.FileNotFoundException)
			{
				global::Module1.ShowMessage(global::Bratadex.VELRINIXMessageCode.MEPCZ217, null);
				return;
			}
			catch (global::System.IO.IOException)
			{
				global::Module1.ShowMessage(global::Bratadex.VELRINIXMessageCode.MEPCZ203, null);
				return;
			}
			if (i == 0)
			{
				global::Module1.ShowMessage(global::Bratadex.VELRINIXMessageCode.MEPCP112, null);
			}
			else
			{
				base.Hide();
				global::VELRINIX.FBSPROP0221 fBSPROP = new global::VELRINIX.FBSPROP0221();
				global::System.Boolean flag = fBSPROP.Show1(this.m_strSessionId, this.m_strTerminalAuthId, this.txtFile.Text, i, this);
				if (!flag)
				{
					global::Module1.ShowMessage(global::Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				}
			}
		}

		private void btnSelectFromPc_OnCommand(global::System.Object sender, global::Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			global::System.Windows.Forms.OpenFileDialog openFileDialog = new global::System.Windows.Forms.OpenFileDialog();
			openFileDialog.Filter = "CSV ファイル(*.csv)|*.csv";
			openFileDialog.Title = "ファイルを選択してください";
			if (openFileDialog.ShowDialog() != global::System.Windows.Forms.DialogResult.Cancel)
			{
				global::System.String fileName = openFileDialog.FileName;
				if (0 < fileName.Length)
				{
					global::System.Char[] array = new global::System.Char[1];
					array[0] = ' ';
					this.txtFile.Text = fileName.Trim(array);
					this.btnNext.Enabled = true;
				}
			}
		}

		private void txtFile_OnTextChanged(global::System.Object sender, global::System.EventArgs e)
		{
			if (global::System.String.IsNullOrEmpty(this.txtFile.Text))
			{
				this.btnNext.Enabled = false;
				return;
			}
			this.btnNext.Enabled = true;
		}

		private void DisposeComponents()
		{
			global::System.ComponentModel.Container container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
		}

		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::VELRINIX.FBSPROP0220));
			this.picWhiteBack = new global::System.Windows.Forms.PictureBox();
			this.lblTitle = new global::System.Windows.Forms.Label();
			this.picAttention = new global::System.Windows.Forms.PictureBox();
			this.lblAttention1 = new global::System.Windows.Forms.Label();
			this.lblAttention2 = new global::System.Windows.Forms.Label();
			this.lblAttention3 = new global::System.Windows.Forms.Label();
			this.lblAttention4 = new global::System.Windows.Forms.Label();
			this.lblAttention42 = new global::System.Windows.Forms.Label();
			this.lblAttention5 = new global::System.Windows.Forms.Label();
			this.lblAttention6 = new global::System.Windows.Forms.Label();
			this.lblAttention7 = new global::System.Windows.Forms.Label();
			this.lblAttention72 = new global::System.Windows.Forms.Label();
			this.lblAttention8 = new global::System.Windows.Forms.Label();
			this.btnSelectFromPc = new global::VELRINIX.FBSPROP0050_ImageButton();
			this.lblFile = new global::System.Windows.Forms.Label();
			this.txtFile = new global::System.Windows.Forms.TextBox();
			this.btnNext = new global::VELRINIX.FBSPROP0050_ImageButton();
			this.btnBack = new global::VELRINIX.FBSPROP0050_ImageButton();
			((global::System.ComponentModel.ISupportInitialize)this.picWhiteBack).BeginInit();
			this.picWhiteBack.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.picAttention).BeginInit();
			base.SuspendLayout();
			global::System.Drawing.Size size = new global::System.Drawing.Size(944, 602);
			global::System.Drawing.Color color = global::System.Drawing.Color.Transparent;
			this.picWhiteBack.BackColor = color;
			this.picWhiteBack.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("picWhiteBack.BackgroundImage");
			this.picWhiteBack.Controls.Add(this.lblTitle);
			this.picWhiteBack.Controls.Add(this.picAttention);
			this.picWhiteBack.Controls.Add(this.lblAttention1);
			this.picWhiteBack.Controls.Add(this.lblAttention2);
			this.picWhiteBack.Controls.Add(this.lblAttention3);
			this.picWhiteBack.Controls.Add(this.lblAttention4);
			this.picWhiteBack.Controls.Add(this.lblAttention42);
			this.picWhiteBack.Controls.Add(this.lblAttention5);
			this.picWhiteBack.Controls.Add(this.lblAttention6);
			this.picWhiteBack.Controls.Add(this.lblAttention7);
			this.picWhiteBack.Controls.Add(this.lblAttention72);
			this.picWhiteBack.Controls.Add(this.lblAttention8);
			this.picWhiteBack.Location = new global::System.Drawing.Point(64, 100);
			this.picWhiteBack.Name = "picWhiteBack";
			this.picWhiteBack.Size = new global::System.Drawing.Size(816, 310);
			this.picWhiteBack.TabIndex = 96;
			this.picWhiteBack.TabStop = false;
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = global::System.Drawing.Color.White;
			this.lblTitle.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblTitle.Location = new global::System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new global::System.Drawing.Size(203, 12);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "従業員・個人事業主情報　新規登録";
			this.lblTitle.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			color = global::System.Drawing.Color.White;
			this.picAttention.BackColor = color;
			this.picAttention.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("picAttention.Image");
			this.picAttention.Location = new global::System.Drawing.Point(21, 130);
			this.picAttention.Name = "picAttention";
			this.picAttention.Size = new global::System.Drawing.Size(32, 32);
			this.picAttention.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention.TabIndex = 107;
			this.picAttention.TabStop = false;
			this.lblAttention1.AutoSize = true;
			this.lblAttention1.BackColor = global::System.Drawing.Color.White;
			this.lblAttention1.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblAttention1.ForeColor = global::System.Drawing.Color.Red;
			this.lblAttention1.Location = new global::System.Drawing.Point(61, 40);
			this.lblAttention1.Name = "lblAttention1";
			this.lblAttention1.Size = new global::System.Drawing.Size(388, 12);
			this.lblAttention1.TabIndex = 1;
			this.lblAttention1.Text = "※データ取り込み対象は1行目からとなり、最大5000行まで取り込みが可能です。";
			this.lblAttention1.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention1.Click += new global::System.EventHandler(this.lblAttention1_Click);
			this.lblAttention2.AutoSize = true;
			this.lblAttention2.BackColor = global::System.Drawing.Color.White;
			this.lblAttention2.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblAttention2.ForeColor = global::System.Drawing.Color.Red;
			this.lblAttention2.Location = new global::System.Drawing.Point(61, 58);
			this.lblAttention2.Name = "lblAttention2";
			this.lblAttention2.Size = new global::System.Drawing.Size(284, 12);
			this.lblAttention2.TabIndex = 2;
			this.lblAttention2.Text = "※取り込みが可能なファイル形式は「CSV」形式となります。";
			this.lblAttention2.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention3.AutoSize = true;
			this.lblAttention3.BackColor = global::System.Drawing.Color.White;
			this.lblAttention3.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblAttention3.ForeColor = global::System.Drawing.Color.Red;
			this.lblAttention3.Location = new global::System.Drawing.Point(61, 76);
			this.lblAttention3.Name = "lblAttention3";
			this.lblAttention3.Size = new global::System.Drawing.Size(279, 12);
			this.lblAttention3.TabIndex = 108;
			this.lblAttention3.Text = "※従業員・個人事業主は、最大10000件登録可能です。";
			this.lblAttention3.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention4.AutoSize = true;
			this.lblAttention4.BackColor = global::System.Drawing.Color.White;
			this.lblAttention4.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblAttention4.ForeColor = global::System.Drawing.Color.Red;
			this.lblAttention4.Location = new global::System.Drawing.Point(61, 94);
			this.lblAttention4.Name = "lblAttention4";
			this.lblAttention4.Size = new global::System.Drawing.Size(278, 12);
			this.lblAttention4.TabIndex = 3;
			this.lblAttention4.Text = "※CSVファイルの記載内容（順序等）は以下のとおりです。";
			this.lblAttention4.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention42.AutoSize = true;
			this.lblAttention42.BackColor = global::System.Drawing.Color.White;
			this.lblAttention42.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblAttention42.ForeColor = global::System.Drawing.Color.Red;
			this.lblAttention42.Location = new global::System.Drawing.Point(61, 120);
			this.lblAttention42.Name = "lblAttention42";
			this.lblAttention42.Size = new global::System.Drawing.Size(563, 12);
			this.lblAttention42.TabIndex = 4;
			this.lblAttention42.Text = "　　区分,管理番号,部署,氏名（姓）,氏名（名）,氏名カナ（セイ）,氏名カナ（メイ）,個人番号,メールアドレス,住所,生年月日";
			this.lblAttention42.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention5.AutoSize = true;
			this.lblAttention5.BackColor = global::System.Drawing.Color.White;
			this.lblAttention5.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblAttention5.ForeColor = global::System.Drawing.Color.Red;
			this.lblAttention5.Location = new global::System.Drawing.Point(61, 148);
			this.lblAttention5.Name = "lblAttention5";
			this.lblAttention5.Size = new global::System.Drawing.Size(418, 12);
			this.lblAttention5.TabIndex = 5;
			this.lblAttention5.Text = "※「区分」には、従業員の場合には「1」、個人事業主の場合には「2」を設定してください。";
			this.lblAttention5.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention6.AutoSize = true;
			this.lblAttention6.BackColor = global::System.Drawing.Color.White;
			this.lblAttention6.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblAttention6.ForeColor = global::System.Drawing.Color.Red;
			this.lblAttention6.Location = new global::System.Drawing.Point(61, 166);
			this.lblAttention6.Name = "lblAttention6";
			this.lblAttention6.Size = new global::System.Drawing.Size(364, 12);
			this.lblAttention6.TabIndex = 6;
			this.lblAttention6.Text = "※「生年月日」は、半角スラッシュ区切りで指定してください。（例：1980/1/1）";
			this.lblAttention6.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention7.AutoSize = true;
			this.lblAttention7.BackColor = global::System.Drawing.Color.White;
			this.lblAttention7.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblAttention7.ForeColor = global::System.Drawing.Color.Red;
			this.lblAttention7.Location = new global::System.Drawing.Point(61, 184);
			this.lblAttention7.Name = "lblAttention7";
			this.lblAttention7.Size = new global::System.Drawing.Size(404, 12);
			this.lblAttention7.TabIndex = 7;
			this.lblAttention7.Text = "※扶養家族を登録する場合（従業員の場合のみ）は下記を同じ行に追加してください";
			this.lblAttention7.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention72.AutoSize = true;
			this.lblAttention72.BackColor = global::System.Drawing.Color.White;
			this.lblAttention72.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblAttention72.ForeColor = global::System.Drawing.Color.Red;
			this.lblAttention72.Location = new global::System.Drawing.Point(61, 210);
			this.lblAttention72.Name = "lblAttention72";
			this.lblAttention72.Size = new global::System.Drawing.Size(506, 12);
			this.lblAttention72.TabIndex = 8;
			this.lblAttention72.Text = "　　【以降扶養家族分繰り返し】氏名（姓）,氏名（名）,氏名カナ（セイ）,氏名カナ（メイ）,個人番号,生年月日";
			this.lblAttention72.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention8.AutoSize = true;
			this.lblAttention8.BackColor = global::System.Drawing.Color.White;
			this.lblAttention8.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblAttention8.ForeColor = global::System.Drawing.Color.Red;
			this.lblAttention8.Location = new global::System.Drawing.Point(61, 238);
			this.lblAttention8.Name = "lblAttention8";
			this.lblAttention8.Size = new global::System.Drawing.Size(331, 12);
			this.lblAttention8.TabIndex = 109;
			this.lblAttention8.Text = "※従業員1人につき、扶養家族情報は最大10件まで指定可能です。";
			this.lblAttention8.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			color = global::System.Drawing.Color.White;
			this.btnSelectFromPc.BackColor = color;
			this.btnSelectFromPc.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("btnSelectFromPc.Image");
			this.btnSelectFromPc.ImageHover = (global::System.Drawing.Image)componentResourceManager.GetObject("btnSelectFromPc.ImageHover");
			this.btnSelectFromPc.ImageNormal = (global::System.Drawing.Image)componentResourceManager.GetObject("btnSelectFromPc.ImageNormal");
			this.btnSelectFromPc.Location = new global::System.Drawing.Point(676, 360);
			this.btnSelectFromPc.Margin = new global::System.Windows.Forms.Padding(0);
			this.btnSelectFromPc.Name = "btnSelectFromPc";
			this.btnSelectFromPc.Size = new global::System.Drawing.Size(108, 30);
			this.btnSelectFromPc.TabIndex = 11;
			this.lblFile.AutoSize = true;
			this.lblFile.BackColor = global::System.Drawing.Color.White;
			this.lblFile.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblFile.Location = new global::System.Drawing.Point(144, 369);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new global::System.Drawing.Size(68, 12);
			this.lblFile.TabIndex = 9;
			this.lblFile.Text = "CSVファイル：";
			this.lblFile.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			color = global::System.Drawing.Color.White;
			this.txtFile.BackColor = color;
			this.txtFile.Location = new global::System.Drawing.Point(240, 366);
			this.txtFile.Name = "txtFile";
			this.txtFile.ReadOnly = true;
			this.txtFile.Size = new global::System.Drawing.Size(416, 19);
			this.txtFile.TabIndex = 10;
			this.txtFile.TabStop = false;
			color = global::System.Drawing.Color.Transparent;
			this.btnNext.BackColor = color;
			this.btnNext.Enabled = false;
			this.btnNext.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("btnNext.Image");
			this.btnNext.ImageHover = (global::System.Drawing.Image)componentResourceManager.GetObject("btnNext.ImageHover");
			this.btnNext.ImageNormal = (global::System.Drawing.Image)componentResourceManager.GetObject("btnNext.ImageNormal");
			this.btnNext.Location = new global::System.Drawing.Point(744, 414);
			this.btnNext.Margin = new global::System.Windows.Forms.Padding(0);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new global::System.Drawing.Size(138, 43);
			this.btnNext.TabIndex = 13;
			color = global::System.Drawing.Color.Transparent;
			this.btnBack.BackColor = color;
			this.btnBack.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("btnBack.Image");
			this.btnBack.ImageHover = (global::System.Drawing.Image)componentResourceManager.GetObject("btnBack.ImageHover");
			this.btnBack.ImageNormal = (global::System.Drawing.Image)componentResourceManager.GetObject("btnBack.ImageNormal");
			this.btnBack.Location = new global::System.Drawing.Point(60, 414);
			this.btnBack.Margin = new global::System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new global::System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 12;
			global::System.Drawing.SizeF sizeF = new global::System.Drawing.SizeF(6f, 12f);
			this.AutoScaleDimensions = sizeF;
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			color = global::System.Drawing.Color.WhiteSmoke;
			base.BackColor = color;
			this.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("$this.BackgroundImage");
			base.ClientSize = size;
			base.Controls.Add(this.btnNext);
			base.Controls.Add(this.btnBack);
			base.Controls.Add(this.btnSelectFromPc);
			base.Controls.Add(this.txtFile);
			base.Controls.Add(this.lblFile);
			base.Controls.Add(this.picWhiteBack);
			base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			this.Name = "FBSPROP0220";
			base.ShowIcon = true;
			this.Text = "自動バックアップ　専用ツール";
			((global::System.ComponentModel.ISupportInitialize)this.picWhiteBack).EndInit();
			this.picWhiteBack.ResumeLayout(false);
			this.picWhiteBack.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.picAttention).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void lblAttention1_Click(global::System.Object sender, global::System.EventArgs e)
		{
		}

		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] global::System.Boolean A_0)
		{
			if (A_0)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private global::System.Windows.Forms.PictureBox picWhiteBack;

		private global::System.Windows.Forms.Label lblTitle;

		private global::System.Windows.Forms.PictureBox picAttention;

		private global::System.Windows.Forms.Label lblAttention1;

		private global::System.Windows.Forms.Label lblAttention2;

		private global::System.Windows.Forms.Label lblAttention3;

		private global::System.Windows.Forms.Label lblAttention4;

		private global::System.Windows.Forms.Label lblAttention42;

		private global::System.Windows.Forms.Label lblAttention5;

		private global::System.Windows.Forms.Label lblAttention6;

		private global::System.Windows.Forms.Label lblAttention7;

		private global::System.Windows.Forms.Label lblAttention72;

		private global::System.Windows.Forms.Label lblAttention8;

		private global::System.Windows.Forms.Label lblFile;

		private global::System.Windows.Forms.TextBox txtFile;

		private global::VELRINIX.FBSPROP0050_ImageButton btnSelectFromPc;

		private global::VELRINIX.FBSPROP0050_ImageButton btnNext;

		private global::VELRINIX.FBSPROP0050_ImageButton btnBack;

		private global::System.String m_strSessionId;

		private global::System.String m_strTerminalAuthId;

		private global::VELRINIX.VELRINIXExForm m_frmBackTo;

		private global::System.ComponentModel.Container components;
	}
}
