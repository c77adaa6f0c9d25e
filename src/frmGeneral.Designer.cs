namespace ID3_Editor
{
    partial class frmGeneral
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chbContain1 = new System.Windows.Forms.CheckBox();
            this.grbID3v1 = new System.Windows.Forms.GroupBox();
            this.txt1Track = new System.Windows.Forms.FilterTextBox();
            this.cmb1Genre = new ID3_Editor.GenreBox();
            this.btnFromV2 = new System.Windows.Forms.Button();
            this.txt1Comment = new System.Windows.Forms.TextBox();
            this.txt1Year = new System.Windows.Forms.TextBox();
            this.txt1Album = new System.Windows.Forms.TextBox();
            this.txt1Artist = new System.Windows.Forms.TextBox();
            this.txt1Title = new System.Windows.Forms.TextBox();
            this.lbl1Track = new System.Windows.Forms.Label();
            this.lbl1Comment = new System.Windows.Forms.Label();
            this.lbl1Title = new System.Windows.Forms.Label();
            this.lbl1Artist = new System.Windows.Forms.Label();
            this.lbl1Genre = new System.Windows.Forms.Label();
            this.lbl1Year = new System.Windows.Forms.Label();
            this.lbl1Album = new System.Windows.Forms.Label();
            this.chbContain2 = new System.Windows.Forms.CheckBox();
            this.grbID3v2 = new System.Windows.Forms.GroupBox();
            this.txt2Set = new System.Windows.Forms.FilterTextBox();
            this.txt2Track = new System.Windows.Forms.FilterTextBox();
            this.cmb2Genre = new ID3_Editor.GenreBox();
            this.btnFromV1 = new System.Windows.Forms.Button();
            this.lbl2Ver = new System.Windows.Forms.Label();
            this.cmb2Ver = new System.Windows.Forms.ComboBox();
            this.lbl2Set = new System.Windows.Forms.Label();
            this.cmb2Language = new ID3_Editor.LanguageBox();
            this.txt2Album = new System.Windows.Forms.TextBox();
            this.txt2Artist = new System.Windows.Forms.TextBox();
            this.txt2Title = new System.Windows.Forms.TextBox();
            this.lbl2Track = new System.Windows.Forms.Label();
            this.lbl2Genre = new System.Windows.Forms.Label();
            this.lbl2Album = new System.Windows.Forms.Label();
            this.lbl2Artist = new System.Windows.Forms.Label();
            this.lbl2Title = new System.Windows.Forms.Label();
            this.lbl2Language = new System.Windows.Forms.Label();
            this.ToolTipViewer = new System.Windows.Forms.ToolTip(this.components);
            this.grbID3v1.SuspendLayout();
            this.grbID3v2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(174, 279);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(255, 279);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(335, 284);
            this.txtFilePath.Size = new System.Drawing.Size(161, 13);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(93, 279);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 279);
            // 
            // chbContain1
            // 
            this.chbContain1.AutoSize = true;
            this.hlpHelp.SetHelpString(this.chbContain1, "");
            this.chbContain1.Location = new System.Drawing.Point(12, 12);
            this.chbContain1.Name = "chbContain1";
            this.hlpHelp.SetShowHelp(this.chbContain1, false);
            this.chbContain1.Size = new System.Drawing.Size(55, 17);
            this.chbContain1.TabIndex = 0;
            this.chbContain1.Text = "ID3v1";
            this.ToolTipViewer.SetToolTip(this.chbContain1, "Indicate if file have ID3v1 or not");
            this.chbContain1.UseVisualStyleBackColor = true;
            this.chbContain1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // grbID3v1
            // 
            this.grbID3v1.Controls.Add(this.txt1Track);
            this.grbID3v1.Controls.Add(this.cmb1Genre);
            this.grbID3v1.Controls.Add(this.btnFromV2);
            this.grbID3v1.Controls.Add(this.txt1Comment);
            this.grbID3v1.Controls.Add(this.txt1Year);
            this.grbID3v1.Controls.Add(this.txt1Album);
            this.grbID3v1.Controls.Add(this.txt1Artist);
            this.grbID3v1.Controls.Add(this.txt1Title);
            this.grbID3v1.Controls.Add(this.lbl1Track);
            this.grbID3v1.Controls.Add(this.lbl1Comment);
            this.grbID3v1.Controls.Add(this.lbl1Title);
            this.grbID3v1.Controls.Add(this.lbl1Artist);
            this.grbID3v1.Controls.Add(this.lbl1Genre);
            this.grbID3v1.Controls.Add(this.lbl1Year);
            this.grbID3v1.Controls.Add(this.lbl1Album);
            this.grbID3v1.Location = new System.Drawing.Point(12, 35);
            this.grbID3v1.Name = "grbID3v1";
            this.grbID3v1.Size = new System.Drawing.Size(236, 232);
            this.grbID3v1.TabIndex = 1;
            this.grbID3v1.TabStop = false;
            this.grbID3v1.Text = "ID3v1";
            // 
            // txt1Track
            // 
            this.txt1Track.AcceptsLetter = false;
            this.txt1Track.AcceptsPunctuation = false;
            this.txt1Track.Location = new System.Drawing.Point(63, 19);
            this.txt1Track.MaxLength = 3;
            this.txt1Track.Name = "txt1Track";
            this.hlpHelp.SetShowHelp(this.txt1Track, false);
            this.txt1Track.ShowToolTip = true;
            this.txt1Track.Size = new System.Drawing.Size(40, 20);
            this.txt1Track.TabIndex = 1;
            this.ToolTipViewer.SetToolTip(this.txt1Track, "Track number of song in album");
            this.txt1Track.ToolTipMessage = "You can only write number here";
            this.txt1Track.ToolTipTitle = "Unacceptable Character";
            // 
            // cmb1Genre
            // 
            this.cmb1Genre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb1Genre.FormattingEnabled = true;
            this.cmb1Genre.Genre = "";
            this.cmb1Genre.GenreIndex = 255;
            this.hlpHelp.SetHelpString(this.cmb1Genre, "");
            this.cmb1Genre.ID3Version = 1;
            this.cmb1Genre.Location = new System.Drawing.Point(63, 123);
            this.cmb1Genre.Name = "cmb1Genre";
            this.hlpHelp.SetShowHelp(this.cmb1Genre, false);
            this.cmb1Genre.Size = new System.Drawing.Size(162, 21);
            this.cmb1Genre.Sorted = true;
            this.cmb1Genre.TabIndex = 9;
            this.ToolTipViewer.SetToolTip(this.cmb1Genre, "Genre of music (Content Type)");
            // 
            // btnFromV2
            // 
            this.btnFromV2.Location = new System.Drawing.Point(6, 202);
            this.btnFromV2.Name = "btnFromV2";
            this.btnFromV2.Size = new System.Drawing.Size(120, 23);
            this.btnFromV2.TabIndex = 14;
            this.btnFromV2.Text = "Copy from version 2";
            this.btnFromV2.UseVisualStyleBackColor = true;
            this.btnFromV2.Click += new System.EventHandler(this.btnFromV2_Click);
            // 
            // txt1Comment
            // 
            this.txt1Comment.Location = new System.Drawing.Point(63, 176);
            this.txt1Comment.MaxLength = 28;
            this.txt1Comment.Name = "txt1Comment";
            this.hlpHelp.SetShowHelp(this.txt1Comment, false);
            this.txt1Comment.Size = new System.Drawing.Size(162, 20);
            this.txt1Comment.TabIndex = 13;
            this.ToolTipViewer.SetToolTip(this.txt1Comment, "Any comment");
            // 
            // txt1Year
            // 
            this.txt1Year.Location = new System.Drawing.Point(63, 150);
            this.txt1Year.MaxLength = 4;
            this.txt1Year.Name = "txt1Year";
            this.hlpHelp.SetShowHelp(this.txt1Year, false);
            this.txt1Year.Size = new System.Drawing.Size(40, 20);
            this.txt1Year.TabIndex = 11;
            this.ToolTipViewer.SetToolTip(this.txt1Year, "Release year of song");
            // 
            // txt1Album
            // 
            this.txt1Album.Location = new System.Drawing.Point(63, 97);
            this.txt1Album.MaxLength = 30;
            this.txt1Album.Name = "txt1Album";
            this.hlpHelp.SetShowHelp(this.txt1Album, false);
            this.txt1Album.Size = new System.Drawing.Size(162, 20);
            this.txt1Album.TabIndex = 7;
            this.ToolTipViewer.SetToolTip(this.txt1Album, "Name of album");
            // 
            // txt1Artist
            // 
            this.txt1Artist.Location = new System.Drawing.Point(63, 71);
            this.txt1Artist.MaxLength = 30;
            this.txt1Artist.Name = "txt1Artist";
            this.hlpHelp.SetShowHelp(this.txt1Artist, false);
            this.txt1Artist.Size = new System.Drawing.Size(162, 20);
            this.txt1Artist.TabIndex = 5;
            this.ToolTipViewer.SetToolTip(this.txt1Artist, "Name of artist");
            // 
            // txt1Title
            // 
            this.txt1Title.Location = new System.Drawing.Point(63, 45);
            this.txt1Title.MaxLength = 30;
            this.txt1Title.Name = "txt1Title";
            this.hlpHelp.SetShowHelp(this.txt1Title, false);
            this.txt1Title.Size = new System.Drawing.Size(162, 20);
            this.txt1Title.TabIndex = 3;
            this.ToolTipViewer.SetToolTip(this.txt1Title, "Title of song");
            // 
            // lbl1Track
            // 
            this.lbl1Track.AutoSize = true;
            this.lbl1Track.Location = new System.Drawing.Point(7, 22);
            this.lbl1Track.Name = "lbl1Track";
            this.lbl1Track.Size = new System.Drawing.Size(38, 13);
            this.lbl1Track.TabIndex = 0;
            this.lbl1Track.Text = "Track:";
            // 
            // lbl1Comment
            // 
            this.lbl1Comment.AutoSize = true;
            this.lbl1Comment.Location = new System.Drawing.Point(7, 179);
            this.lbl1Comment.Name = "lbl1Comment";
            this.lbl1Comment.Size = new System.Drawing.Size(51, 13);
            this.lbl1Comment.TabIndex = 12;
            this.lbl1Comment.Text = "Comment";
            // 
            // lbl1Title
            // 
            this.lbl1Title.AutoSize = true;
            this.lbl1Title.Location = new System.Drawing.Point(7, 48);
            this.lbl1Title.Name = "lbl1Title";
            this.lbl1Title.Size = new System.Drawing.Size(30, 13);
            this.lbl1Title.TabIndex = 2;
            this.lbl1Title.Text = "Title:";
            // 
            // lbl1Artist
            // 
            this.lbl1Artist.AutoSize = true;
            this.lbl1Artist.Location = new System.Drawing.Point(7, 74);
            this.lbl1Artist.Name = "lbl1Artist";
            this.lbl1Artist.Size = new System.Drawing.Size(33, 13);
            this.lbl1Artist.TabIndex = 4;
            this.lbl1Artist.Text = "Artist:";
            // 
            // lbl1Genre
            // 
            this.lbl1Genre.AutoSize = true;
            this.lbl1Genre.Location = new System.Drawing.Point(7, 126);
            this.lbl1Genre.Name = "lbl1Genre";
            this.lbl1Genre.Size = new System.Drawing.Size(39, 13);
            this.lbl1Genre.TabIndex = 8;
            this.lbl1Genre.Text = "Genre:";
            // 
            // lbl1Year
            // 
            this.lbl1Year.AutoSize = true;
            this.lbl1Year.Location = new System.Drawing.Point(7, 153);
            this.lbl1Year.Name = "lbl1Year";
            this.lbl1Year.Size = new System.Drawing.Size(32, 13);
            this.lbl1Year.TabIndex = 10;
            this.lbl1Year.Text = "Year:";
            // 
            // lbl1Album
            // 
            this.lbl1Album.AutoSize = true;
            this.lbl1Album.Location = new System.Drawing.Point(7, 100);
            this.lbl1Album.Name = "lbl1Album";
            this.lbl1Album.Size = new System.Drawing.Size(39, 13);
            this.lbl1Album.TabIndex = 6;
            this.lbl1Album.Text = "Album:";
            // 
            // chbContain2
            // 
            this.chbContain2.AutoSize = true;
            this.chbContain2.Location = new System.Drawing.Point(254, 12);
            this.chbContain2.Name = "chbContain2";
            this.chbContain2.Size = new System.Drawing.Size(55, 17);
            this.chbContain2.TabIndex = 2;
            this.chbContain2.Text = "ID3v2";
            this.ToolTipViewer.SetToolTip(this.chbContain2, "Indicate if file have ID3v2 or not");
            this.chbContain2.UseVisualStyleBackColor = true;
            this.chbContain2.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // grbID3v2
            // 
            this.grbID3v2.Controls.Add(this.txt2Set);
            this.grbID3v2.Controls.Add(this.txt2Track);
            this.grbID3v2.Controls.Add(this.cmb2Genre);
            this.grbID3v2.Controls.Add(this.btnFromV1);
            this.grbID3v2.Controls.Add(this.lbl2Ver);
            this.grbID3v2.Controls.Add(this.cmb2Ver);
            this.grbID3v2.Controls.Add(this.lbl2Set);
            this.grbID3v2.Controls.Add(this.cmb2Language);
            this.grbID3v2.Controls.Add(this.txt2Album);
            this.grbID3v2.Controls.Add(this.txt2Artist);
            this.grbID3v2.Controls.Add(this.txt2Title);
            this.grbID3v2.Controls.Add(this.lbl2Track);
            this.grbID3v2.Controls.Add(this.lbl2Genre);
            this.grbID3v2.Controls.Add(this.lbl2Album);
            this.grbID3v2.Controls.Add(this.lbl2Artist);
            this.grbID3v2.Controls.Add(this.lbl2Title);
            this.grbID3v2.Controls.Add(this.lbl2Language);
            this.grbID3v2.Location = new System.Drawing.Point(254, 35);
            this.grbID3v2.Name = "grbID3v2";
            this.grbID3v2.Size = new System.Drawing.Size(243, 232);
            this.grbID3v2.TabIndex = 3;
            this.grbID3v2.TabStop = false;
            this.grbID3v2.Text = "ID3v2";
            // 
            // txt2Set
            // 
            this.txt2Set.AcceptableCharacters = "/";
            this.txt2Set.AcceptsLetter = false;
            this.txt2Set.AcceptsPunctuation = false;
            this.txt2Set.Location = new System.Drawing.Point(193, 45);
            this.txt2Set.Name = "txt2Set";
            this.txt2Set.ShowToolTip = true;
            this.txt2Set.Size = new System.Drawing.Size(40, 20);
            this.txt2Set.TabIndex = 5;
            this.txt2Set.Tag = "TPOS";
            this.ToolTipViewer.SetToolTip(this.txt2Set, "Part of set");
            this.txt2Set.ToolTipMessage = "You can only write number here with '/'";
            this.txt2Set.ToolTipTitle = "Unacceptable Character";
            // 
            // txt2Track
            // 
            this.txt2Track.AcceptableCharacters = "/";
            this.txt2Track.AcceptsLetter = false;
            this.txt2Track.AcceptsPunctuation = false;
            this.txt2Track.Location = new System.Drawing.Point(71, 45);
            this.txt2Track.Name = "txt2Track";
            this.txt2Track.ShowToolTip = true;
            this.txt2Track.Size = new System.Drawing.Size(55, 20);
            this.txt2Track.TabIndex = 3;
            this.txt2Track.Tag = "TRCK";
            this.ToolTipViewer.SetToolTip(this.txt2Track, "Track number of song in album");
            this.txt2Track.ToolTipMessage = "You can only write number here with '/'";
            this.txt2Track.ToolTipTitle = "Unacceptable Character";
            // 
            // cmb2Genre
            // 
            this.cmb2Genre.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmb2Genre.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmb2Genre.FormattingEnabled = true;
            this.cmb2Genre.Genre = "";
            this.cmb2Genre.GenreIndex = 255;
            this.cmb2Genre.ID3Version = 2;
            this.cmb2Genre.Location = new System.Drawing.Point(71, 149);
            this.cmb2Genre.Name = "cmb2Genre";
            this.cmb2Genre.Size = new System.Drawing.Size(162, 21);
            this.cmb2Genre.Sorted = true;
            this.cmb2Genre.TabIndex = 13;
            this.ToolTipViewer.SetToolTip(this.cmb2Genre, "Genre of music (Content Type)");
            // 
            // btnFromV1
            // 
            this.btnFromV1.Location = new System.Drawing.Point(6, 202);
            this.btnFromV1.Name = "btnFromV1";
            this.btnFromV1.Size = new System.Drawing.Size(120, 23);
            this.btnFromV1.TabIndex = 16;
            this.btnFromV1.Text = "Copy from version 1";
            this.btnFromV1.UseVisualStyleBackColor = true;
            this.btnFromV1.Click += new System.EventHandler(this.btnFromV1_Click);
            // 
            // lbl2Ver
            // 
            this.lbl2Ver.AutoSize = true;
            this.lbl2Ver.Location = new System.Drawing.Point(6, 22);
            this.lbl2Ver.Name = "lbl2Ver";
            this.lbl2Ver.Size = new System.Drawing.Size(45, 13);
            this.lbl2Ver.TabIndex = 0;
            this.lbl2Ver.Text = "Version:";
            // 
            // cmb2Ver
            // 
            this.cmb2Ver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb2Ver.FormattingEnabled = true;
            this.cmb2Ver.Items.AddRange(new object[] {
            "3",
            "4"});
            this.cmb2Ver.Location = new System.Drawing.Point(71, 19);
            this.cmb2Ver.Name = "cmb2Ver";
            this.hlpHelp.SetShowHelp(this.cmb2Ver, false);
            this.cmb2Ver.Size = new System.Drawing.Size(40, 21);
            this.cmb2Ver.TabIndex = 1;
            this.ToolTipViewer.SetToolTip(this.cmb2Ver, "Minor version of ID3v2 for this file");
            // 
            // lbl2Set
            // 
            this.lbl2Set.AutoSize = true;
            this.lbl2Set.Location = new System.Drawing.Point(161, 48);
            this.lbl2Set.Name = "lbl2Set";
            this.lbl2Set.Size = new System.Drawing.Size(26, 13);
            this.lbl2Set.TabIndex = 4;
            this.lbl2Set.Text = "Set:";
            // 
            // cmb2Language
            // 
            this.cmb2Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb2Language.FormattingEnabled = true;
            this.cmb2Language.Language = "XXX";
            this.cmb2Language.Location = new System.Drawing.Point(71, 176);
            this.cmb2Language.Name = "cmb2Language";
            this.cmb2Language.Size = new System.Drawing.Size(162, 21);
            this.cmb2Language.TabIndex = 15;
            this.ToolTipViewer.SetToolTip(this.cmb2Language, "Language that spoken in song");
            // 
            // txt2Album
            // 
            this.hlpHelp.SetHelpString(this.txt2Album, "");
            this.txt2Album.Location = new System.Drawing.Point(71, 123);
            this.txt2Album.Name = "txt2Album";
            this.hlpHelp.SetShowHelp(this.txt2Album, false);
            this.txt2Album.Size = new System.Drawing.Size(162, 20);
            this.txt2Album.TabIndex = 11;
            this.ToolTipViewer.SetToolTip(this.txt2Album, "Name of album");
            // 
            // txt2Artist
            // 
            this.hlpHelp.SetHelpString(this.txt2Artist, "");
            this.txt2Artist.Location = new System.Drawing.Point(71, 97);
            this.txt2Artist.Name = "txt2Artist";
            this.txt2Artist.Size = new System.Drawing.Size(162, 20);
            this.txt2Artist.TabIndex = 9;
            this.ToolTipViewer.SetToolTip(this.txt2Artist, "Name of artist");
            // 
            // txt2Title
            // 
            this.txt2Title.Location = new System.Drawing.Point(71, 71);
            this.txt2Title.Name = "txt2Title";
            this.txt2Title.Size = new System.Drawing.Size(162, 20);
            this.txt2Title.TabIndex = 7;
            this.txt2Title.Tag = "TIT2";
            this.ToolTipViewer.SetToolTip(this.txt2Title, "Title of song");
            // 
            // lbl2Track
            // 
            this.lbl2Track.AutoSize = true;
            this.lbl2Track.Location = new System.Drawing.Point(6, 48);
            this.lbl2Track.Name = "lbl2Track";
            this.lbl2Track.Size = new System.Drawing.Size(38, 13);
            this.lbl2Track.TabIndex = 2;
            this.lbl2Track.Text = "Track:";
            // 
            // lbl2Genre
            // 
            this.lbl2Genre.AutoSize = true;
            this.lbl2Genre.Location = new System.Drawing.Point(6, 153);
            this.lbl2Genre.Name = "lbl2Genre";
            this.lbl2Genre.Size = new System.Drawing.Size(39, 13);
            this.lbl2Genre.TabIndex = 12;
            this.lbl2Genre.Text = "Genre:";
            // 
            // lbl2Album
            // 
            this.lbl2Album.AutoSize = true;
            this.lbl2Album.Location = new System.Drawing.Point(6, 126);
            this.lbl2Album.Name = "lbl2Album";
            this.lbl2Album.Size = new System.Drawing.Size(39, 13);
            this.lbl2Album.TabIndex = 10;
            this.lbl2Album.Text = "Album:";
            // 
            // lbl2Artist
            // 
            this.lbl2Artist.AutoSize = true;
            this.lbl2Artist.Location = new System.Drawing.Point(6, 100);
            this.lbl2Artist.Name = "lbl2Artist";
            this.lbl2Artist.Size = new System.Drawing.Size(33, 13);
            this.lbl2Artist.TabIndex = 8;
            this.lbl2Artist.Text = "Artist:";
            // 
            // lbl2Title
            // 
            this.lbl2Title.AutoSize = true;
            this.lbl2Title.Location = new System.Drawing.Point(6, 74);
            this.lbl2Title.Name = "lbl2Title";
            this.lbl2Title.Size = new System.Drawing.Size(30, 13);
            this.lbl2Title.TabIndex = 6;
            this.lbl2Title.Text = "Title:";
            // 
            // lbl2Language
            // 
            this.lbl2Language.AutoSize = true;
            this.lbl2Language.Location = new System.Drawing.Point(6, 179);
            this.lbl2Language.Name = "lbl2Language";
            this.lbl2Language.Size = new System.Drawing.Size(58, 13);
            this.lbl2Language.TabIndex = 14;
            this.lbl2Language.Text = "Language:";
            // 
            // frmGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(508, 314);
            this.Controls.Add(this.chbContain2);
            this.Controls.Add(this.grbID3v2);
            this.Controls.Add(this.grbID3v1);
            this.Controls.Add(this.chbContain1);
            this.hlpHelp.SetHelpKeyword(this, "General Dialog");
            this.hlpHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.Name = "frmGeneral";
            this.hlpHelp.SetShowHelp(this, true);
            this.Text = "General";
            this.ViewMultipleData += new ID3_Editor.DataEventHandler(this.frmGeneral_ViewMultipleData);
            this.ViewSingleData += new ID3_Editor.DataEventHandler(this.frmGeneral_OnViewSingleData);
            this.ClearForm += new System.EventHandler<ID3_Editor.ClearEventArgs>(this.frmGeneral_ClearForm);
            this.ReflectChanges += new System.EventHandler(this.frmGeneral_ReflectChanges);
            this.MultiReflectChanges += new System.EventHandler(this.frmGeneral_MultiReflectChanges);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtFilePath, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.chbContain1, 0);
            this.Controls.SetChildIndex(this.grbID3v1, 0);
            this.Controls.SetChildIndex(this.grbID3v2, 0);
            this.Controls.SetChildIndex(this.chbContain2, 0);
            this.grbID3v1.ResumeLayout(false);
            this.grbID3v1.PerformLayout();
            this.grbID3v2.ResumeLayout(false);
            this.grbID3v2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chbContain1;
        private System.Windows.Forms.GroupBox grbID3v1;
        private GenreBox cmb1Genre;
        private System.Windows.Forms.Button btnFromV2;
        private System.Windows.Forms.TextBox txt1Comment;
        private System.Windows.Forms.TextBox txt1Year;
        private System.Windows.Forms.TextBox txt1Album;
        private System.Windows.Forms.TextBox txt1Artist;
        private System.Windows.Forms.TextBox txt1Title;
        private System.Windows.Forms.Label lbl1Track;
        private System.Windows.Forms.Label lbl1Comment;
        private System.Windows.Forms.Label lbl1Title;
        private System.Windows.Forms.Label lbl1Artist;
        private System.Windows.Forms.Label lbl1Genre;
        private System.Windows.Forms.Label lbl1Year;
        private System.Windows.Forms.Label lbl1Album;
        private System.Windows.Forms.FilterTextBox txt1Track;
        private System.Windows.Forms.CheckBox chbContain2;
        private System.Windows.Forms.GroupBox grbID3v2;
        private GenreBox cmb2Genre;
        private System.Windows.Forms.Button btnFromV1;
        private System.Windows.Forms.Label lbl2Ver;
        private System.Windows.Forms.ComboBox cmb2Ver;
        private System.Windows.Forms.Label lbl2Set;
        private LanguageBox cmb2Language;
        private System.Windows.Forms.TextBox txt2Album;
        private System.Windows.Forms.TextBox txt2Artist;
        private System.Windows.Forms.TextBox txt2Title;
        private System.Windows.Forms.Label lbl2Track;
        private System.Windows.Forms.Label lbl2Genre;
        private System.Windows.Forms.Label lbl2Album;
        private System.Windows.Forms.Label lbl2Artist;
        private System.Windows.Forms.Label lbl2Title;
        private System.Windows.Forms.Label lbl2Language;
        private System.Windows.Forms.FilterTextBox txt2Track;
        private System.Windows.Forms.FilterTextBox txt2Set;
        private System.Windows.Forms.ToolTip ToolTipViewer;
    }
}
