using System.ComponentModel;
using System.Windows.Forms;

namespace GeneralTools.UIL
{
    partial class frmKeyboard
    {
        private System.ComponentModel.IContainer components = null;

        private Button btnKey4;
        private Button btnKey3;
        private Button btnKey2;
        private Button btnKey1;
        private Button btnKeyTilt;
        private Button btnKey5;
        private Button btnKey6;
        private Button btnKey7;
        private Button btnKey8;
        private Button btnKey9;
        private Button btnKey0;
        private Button btnKeyHyphen;
        private Button btnKeyEquals;
        private Button btnKeyBack;
        private Button btnKeyTab;
        private Button btnKeyQ;
        private Button btnKeyW;
        private Button btnKeyE;
        private Button btnKeyT;
        private Button btnKeyY;
        private Button btnKeyU;
        private Button btnKeyI;
        private Button btnKeyO;
        private Button btnKeyP;
        private Button button24;
        private Button button25;
        private Button btnKeyR;
        private Button button27;
        private Button btnKeyCaps;
        private Button btnKeyEnter;
        private Button btnKeyA;
        private Button btnKeyS;
        private Button btnKeyF;
        private Button btnKeyG;
        private Button btnKeyH;
        private Button btnKeyJ;
        private Button btnKeyK;
        private Button btnKeyL;
        private Button button38;
        private Button btnKeyD;
        private Button button40;
        private Button btnKeyShiftLeft;
        private Button btnKeyShiftRight;
        private Button btnKeyZ;
        private Button btnKeyX;
        private Button btnKeyV;
        private Button btnKeyB;
        private Button btnKeyN;
        private Button btnKeyM;
        private Button button49;
        private Button button50;
        private Button button51;
        private Button btnKeyC;
        private Button btnKeyCtrlLeft;
        private Button btnKeyCtrlRight;
        private Button btnKeyWindows;
        private Button btnKeyAltLeft;
        private Button btnKeyAltRight;
        private Button btnKeyMenu;
        private Button btnKeySpace;
        private TableLayoutPanel tlpKeys;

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
            this.btnKeyTilt = new System.Windows.Forms.Button();
            this.btnKey1 = new System.Windows.Forms.Button();
            this.btnKey2 = new System.Windows.Forms.Button();
            this.btnKey3 = new System.Windows.Forms.Button();
            this.btnKey4 = new System.Windows.Forms.Button();
            this.btnKey5 = new System.Windows.Forms.Button();
            this.btnKey6 = new System.Windows.Forms.Button();
            this.btnKey7 = new System.Windows.Forms.Button();
            this.btnKey8 = new System.Windows.Forms.Button();
            this.btnKey9 = new System.Windows.Forms.Button();
            this.btnKey0 = new System.Windows.Forms.Button();
            this.btnKeyHyphen = new System.Windows.Forms.Button();
            this.btnKeyEquals = new System.Windows.Forms.Button();
            this.btnKeyBack = new System.Windows.Forms.Button();
            this.btnKeyTab = new System.Windows.Forms.Button();
            this.btnKeyQ = new System.Windows.Forms.Button();
            this.btnKeyW = new System.Windows.Forms.Button();
            this.btnKeyE = new System.Windows.Forms.Button();
            this.btnKeyT = new System.Windows.Forms.Button();
            this.btnKeyY = new System.Windows.Forms.Button();
            this.btnKeyU = new System.Windows.Forms.Button();
            this.btnKeyI = new System.Windows.Forms.Button();
            this.btnKeyO = new System.Windows.Forms.Button();
            this.btnKeyP = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.btnKeyR = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.btnKeyCaps = new System.Windows.Forms.Button();
            this.btnKeyEnter = new System.Windows.Forms.Button();
            this.btnKeyA = new System.Windows.Forms.Button();
            this.btnKeyS = new System.Windows.Forms.Button();
            this.btnKeyF = new System.Windows.Forms.Button();
            this.btnKeyG = new System.Windows.Forms.Button();
            this.btnKeyH = new System.Windows.Forms.Button();
            this.btnKeyJ = new System.Windows.Forms.Button();
            this.btnKeyK = new System.Windows.Forms.Button();
            this.btnKeyL = new System.Windows.Forms.Button();
            this.button38 = new System.Windows.Forms.Button();
            this.btnKeyD = new System.Windows.Forms.Button();
            this.button40 = new System.Windows.Forms.Button();
            this.btnKeyShiftLeft = new System.Windows.Forms.Button();
            this.btnKeyShiftRight = new System.Windows.Forms.Button();
            this.btnKeyZ = new System.Windows.Forms.Button();
            this.btnKeyX = new System.Windows.Forms.Button();
            this.btnKeyV = new System.Windows.Forms.Button();
            this.btnKeyB = new System.Windows.Forms.Button();
            this.btnKeyN = new System.Windows.Forms.Button();
            this.btnKeyM = new System.Windows.Forms.Button();
            this.button49 = new System.Windows.Forms.Button();
            this.button50 = new System.Windows.Forms.Button();
            this.button51 = new System.Windows.Forms.Button();
            this.btnKeyC = new System.Windows.Forms.Button();
            this.btnKeyCtrlLeft = new System.Windows.Forms.Button();
            this.btnKeyCtrlRight = new System.Windows.Forms.Button();
            this.btnKeyWindows = new System.Windows.Forms.Button();
            this.btnKeyAltLeft = new System.Windows.Forms.Button();
            this.btnKeyAltRight = new System.Windows.Forms.Button();
            this.btnKeyMenu = new System.Windows.Forms.Button();
            this.btnKeySpace = new System.Windows.Forms.Button();
            this.tlpKeys = new System.Windows.Forms.TableLayoutPanel();
            this.tlpKeys.SuspendLayout();
            this.SuspendLayout();
            //
            // btnKeyTilt
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyTilt, 2);
            this.btnKeyTilt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyTilt.Location = new System.Drawing.Point(0, 0);
            this.btnKeyTilt.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyTilt.Name = "btnKeyTilt";
            this.btnKeyTilt.Size = new System.Drawing.Size(52, 46);
            this.btnKeyTilt.TabIndex = 0;
            this.btnKeyTilt.Text = "`";
            this.btnKeyTilt.UseVisualStyleBackColor = true;
            this.btnKeyTilt.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKey1
            //
            this.tlpKeys.SetColumnSpan(this.btnKey1, 2);
            this.btnKey1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKey1.Location = new System.Drawing.Point(52, 0);
            this.btnKey1.Margin = new System.Windows.Forms.Padding(0);
            this.btnKey1.Name = "btnKey1";
            this.btnKey1.Size = new System.Drawing.Size(52, 46);
            this.btnKey1.TabIndex = 1;
            this.btnKey1.Text = "1";
            this.btnKey1.UseVisualStyleBackColor = true;
            this.btnKey1.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKey2
            //
            this.tlpKeys.SetColumnSpan(this.btnKey2, 2);
            this.btnKey2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKey2.Location = new System.Drawing.Point(104, 0);
            this.btnKey2.Margin = new System.Windows.Forms.Padding(0);
            this.btnKey2.Name = "btnKey2";
            this.btnKey2.Size = new System.Drawing.Size(52, 46);
            this.btnKey2.TabIndex = 2;
            this.btnKey2.Text = "2";
            this.btnKey2.UseVisualStyleBackColor = true;
            this.btnKey2.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKey3
            //
            this.tlpKeys.SetColumnSpan(this.btnKey3, 2);
            this.btnKey3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKey3.Location = new System.Drawing.Point(156, 0);
            this.btnKey3.Margin = new System.Windows.Forms.Padding(0);
            this.btnKey3.Name = "btnKey3";
            this.btnKey3.Size = new System.Drawing.Size(52, 46);
            this.btnKey3.TabIndex = 3;
            this.btnKey3.Text = "3";
            this.btnKey3.UseVisualStyleBackColor = true;
            this.btnKey3.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKey4
            //
            this.tlpKeys.SetColumnSpan(this.btnKey4, 2);
            this.btnKey4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKey4.Location = new System.Drawing.Point(208, 0);
            this.btnKey4.Margin = new System.Windows.Forms.Padding(0);
            this.btnKey4.Name = "btnKey4";
            this.btnKey4.Size = new System.Drawing.Size(52, 46);
            this.btnKey4.TabIndex = 4;
            this.btnKey4.Text = "4";
            this.btnKey4.UseVisualStyleBackColor = true;
            this.btnKey4.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKey5
            //
            this.tlpKeys.SetColumnSpan(this.btnKey5, 2);
            this.btnKey5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKey5.Location = new System.Drawing.Point(260, 0);
            this.btnKey5.Margin = new System.Windows.Forms.Padding(0);
            this.btnKey5.Name = "btnKey5";
            this.btnKey5.Size = new System.Drawing.Size(52, 46);
            this.btnKey5.TabIndex = 5;
            this.btnKey5.Text = "5";
            this.btnKey5.UseVisualStyleBackColor = true;
            this.btnKey5.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKey6
            //
            this.tlpKeys.SetColumnSpan(this.btnKey6, 2);
            this.btnKey6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKey6.Location = new System.Drawing.Point(312, 0);
            this.btnKey6.Margin = new System.Windows.Forms.Padding(0);
            this.btnKey6.Name = "btnKey6";
            this.btnKey6.Size = new System.Drawing.Size(52, 46);
            this.btnKey6.TabIndex = 6;
            this.btnKey6.Text = "6";
            this.btnKey6.UseVisualStyleBackColor = true;
            this.btnKey6.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKey7
            //
            this.tlpKeys.SetColumnSpan(this.btnKey7, 2);
            this.btnKey7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKey7.Location = new System.Drawing.Point(364, 0);
            this.btnKey7.Margin = new System.Windows.Forms.Padding(0);
            this.btnKey7.Name = "btnKey7";
            this.btnKey7.Size = new System.Drawing.Size(52, 46);
            this.btnKey7.TabIndex = 7;
            this.btnKey7.Text = "7";
            this.btnKey7.UseVisualStyleBackColor = true;
            this.btnKey7.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKey8
            //
            this.tlpKeys.SetColumnSpan(this.btnKey8, 2);
            this.btnKey8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKey8.Location = new System.Drawing.Point(416, 0);
            this.btnKey8.Margin = new System.Windows.Forms.Padding(0);
            this.btnKey8.Name = "btnKey8";
            this.btnKey8.Size = new System.Drawing.Size(52, 46);
            this.btnKey8.TabIndex = 8;
            this.btnKey8.Text = "8";
            this.btnKey8.UseVisualStyleBackColor = true;
            this.btnKey8.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKey9
            //
            this.tlpKeys.SetColumnSpan(this.btnKey9, 2);
            this.btnKey9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKey9.Location = new System.Drawing.Point(468, 0);
            this.btnKey9.Margin = new System.Windows.Forms.Padding(0);
            this.btnKey9.Name = "btnKey9";
            this.btnKey9.Size = new System.Drawing.Size(52, 46);
            this.btnKey9.TabIndex = 9;
            this.btnKey9.Text = "9";
            this.btnKey9.UseVisualStyleBackColor = true;
            this.btnKey9.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKey0
            //
            this.tlpKeys.SetColumnSpan(this.btnKey0, 2);
            this.btnKey0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKey0.Location = new System.Drawing.Point(520, 0);
            this.btnKey0.Margin = new System.Windows.Forms.Padding(0);
            this.btnKey0.Name = "btnKey0";
            this.btnKey0.Size = new System.Drawing.Size(52, 46);
            this.btnKey0.TabIndex = 10;
            this.btnKey0.Text = "0";
            this.btnKey0.UseVisualStyleBackColor = true;
            this.btnKey0.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyHyphen
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyHyphen, 2);
            this.btnKeyHyphen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyHyphen.Location = new System.Drawing.Point(572, 0);
            this.btnKeyHyphen.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyHyphen.Name = "btnKeyHyphen";
            this.btnKeyHyphen.Size = new System.Drawing.Size(52, 46);
            this.btnKeyHyphen.TabIndex = 11;
            this.btnKeyHyphen.Text = "-";
            this.btnKeyHyphen.UseVisualStyleBackColor = true;
            this.btnKeyHyphen.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyEquals
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyEquals, 2);
            this.btnKeyEquals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyEquals.Location = new System.Drawing.Point(624, 0);
            this.btnKeyEquals.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyEquals.Name = "btnKeyEquals";
            this.btnKeyEquals.Size = new System.Drawing.Size(52, 46);
            this.btnKeyEquals.TabIndex = 12;
            this.btnKeyEquals.Text = "=";
            this.btnKeyEquals.UseVisualStyleBackColor = true;
            this.btnKeyEquals.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyBack
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyBack, 3);
            this.btnKeyBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyBack.Location = new System.Drawing.Point(676, 0);
            this.btnKeyBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyBack.Name = "btnKeyBack";
            this.btnKeyBack.Size = new System.Drawing.Size(88, 46);
            this.btnKeyBack.TabIndex = 13;
            this.btnKeyBack.Text = "Backspace";
            this.btnKeyBack.UseVisualStyleBackColor = true;
            this.btnKeyBack.Click += new System.EventHandler(this.btnKeyBack_Click);
            //
            // btnKeyTab
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyTab, 3);
            this.btnKeyTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyTab.Location = new System.Drawing.Point(0, 46);
            this.btnKeyTab.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyTab.Name = "btnKeyTab";
            this.btnKeyTab.Size = new System.Drawing.Size(78, 46);
            this.btnKeyTab.TabIndex = 14;
            this.btnKeyTab.Text = "Tab";
            this.btnKeyTab.UseVisualStyleBackColor = true;
            this.btnKeyTab.Click += new System.EventHandler(this.btnKeyTab_Click);
            //
            // btnKeyQ
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyQ, 2);
            this.btnKeyQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyQ.Location = new System.Drawing.Point(78, 46);
            this.btnKeyQ.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyQ.Name = "btnKeyQ";
            this.btnKeyQ.Size = new System.Drawing.Size(52, 46);
            this.btnKeyQ.TabIndex = 15;
            this.btnKeyQ.Text = "Q";
            this.btnKeyQ.UseVisualStyleBackColor = true;
            this.btnKeyQ.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyW
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyW, 2);
            this.btnKeyW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyW.Location = new System.Drawing.Point(130, 46);
            this.btnKeyW.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyW.Name = "btnKeyW";
            this.btnKeyW.Size = new System.Drawing.Size(52, 46);
            this.btnKeyW.TabIndex = 16;
            this.btnKeyW.Text = "W";
            this.btnKeyW.UseVisualStyleBackColor = true;
            this.btnKeyW.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyE
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyE, 2);
            this.btnKeyE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyE.Location = new System.Drawing.Point(182, 46);
            this.btnKeyE.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyE.Name = "btnKeyE";
            this.btnKeyE.Size = new System.Drawing.Size(52, 46);
            this.btnKeyE.TabIndex = 17;
            this.btnKeyE.Text = "E";
            this.btnKeyE.UseVisualStyleBackColor = true;
            this.btnKeyE.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyT
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyT, 2);
            this.btnKeyT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyT.Location = new System.Drawing.Point(286, 46);
            this.btnKeyT.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyT.Name = "btnKeyT";
            this.btnKeyT.Size = new System.Drawing.Size(52, 46);
            this.btnKeyT.TabIndex = 19;
            this.btnKeyT.Text = "T";
            this.btnKeyT.UseVisualStyleBackColor = true;
            this.btnKeyT.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyY
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyY, 2);
            this.btnKeyY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyY.Location = new System.Drawing.Point(338, 46);
            this.btnKeyY.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyY.Name = "btnKeyY";
            this.btnKeyY.Size = new System.Drawing.Size(52, 46);
            this.btnKeyY.TabIndex = 20;
            this.btnKeyY.Text = "Y";
            this.btnKeyY.UseVisualStyleBackColor = true;
            this.btnKeyY.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyU
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyU, 2);
            this.btnKeyU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyU.Location = new System.Drawing.Point(390, 46);
            this.btnKeyU.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyU.Name = "btnKeyU";
            this.btnKeyU.Size = new System.Drawing.Size(52, 46);
            this.btnKeyU.TabIndex = 21;
            this.btnKeyU.Text = "U";
            this.btnKeyU.UseVisualStyleBackColor = true;
            this.btnKeyU.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyI
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyI, 2);
            this.btnKeyI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyI.Location = new System.Drawing.Point(442, 46);
            this.btnKeyI.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyI.Name = "btnKeyI";
            this.btnKeyI.Size = new System.Drawing.Size(52, 46);
            this.btnKeyI.TabIndex = 22;
            this.btnKeyI.Text = "I";
            this.btnKeyI.UseVisualStyleBackColor = true;
            this.btnKeyI.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyO
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyO, 2);
            this.btnKeyO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyO.Location = new System.Drawing.Point(494, 46);
            this.btnKeyO.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyO.Name = "btnKeyO";
            this.btnKeyO.Size = new System.Drawing.Size(52, 46);
            this.btnKeyO.TabIndex = 23;
            this.btnKeyO.Text = "O";
            this.btnKeyO.UseVisualStyleBackColor = true;
            this.btnKeyO.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyP
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyP, 2);
            this.btnKeyP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyP.Location = new System.Drawing.Point(546, 46);
            this.btnKeyP.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyP.Name = "btnKeyP";
            this.btnKeyP.Size = new System.Drawing.Size(52, 46);
            this.btnKeyP.TabIndex = 24;
            this.btnKeyP.Text = "P";
            this.btnKeyP.UseVisualStyleBackColor = true;
            this.btnKeyP.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // button24
            //
            this.tlpKeys.SetColumnSpan(this.button24, 2);
            this.button24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button24.Location = new System.Drawing.Point(598, 46);
            this.button24.Margin = new System.Windows.Forms.Padding(0);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(52, 46);
            this.button24.TabIndex = 25;
            this.button24.Text = "[";
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // button25
            //
            this.tlpKeys.SetColumnSpan(this.button25, 2);
            this.button25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button25.Location = new System.Drawing.Point(650, 46);
            this.button25.Margin = new System.Windows.Forms.Padding(0);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(52, 46);
            this.button25.TabIndex = 26;
            this.button25.Text = "]";
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyR
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyR, 2);
            this.btnKeyR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyR.Location = new System.Drawing.Point(234, 46);
            this.btnKeyR.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyR.Name = "btnKeyR";
            this.btnKeyR.Size = new System.Drawing.Size(52, 46);
            this.btnKeyR.TabIndex = 18;
            this.btnKeyR.Text = "R";
            this.btnKeyR.UseVisualStyleBackColor = true;
            this.btnKeyR.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // button27
            //
            this.tlpKeys.SetColumnSpan(this.button27, 2);
            this.button27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button27.Location = new System.Drawing.Point(702, 46);
            this.button27.Margin = new System.Windows.Forms.Padding(0);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(62, 46);
            this.button27.TabIndex = 27;
            this.button27.Text = "\\";
            this.button27.UseVisualStyleBackColor = true;
            this.button27.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyCaps
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyCaps, 4);
            this.btnKeyCaps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyCaps.Location = new System.Drawing.Point(0, 92);
            this.btnKeyCaps.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyCaps.Name = "btnKeyCaps";
            this.btnKeyCaps.Size = new System.Drawing.Size(104, 46);
            this.btnKeyCaps.TabIndex = 28;
            this.btnKeyCaps.Text = "Caps";
            this.btnKeyCaps.UseVisualStyleBackColor = true;
            //
            // btnKeyEnter
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyEnter, 3);
            this.btnKeyEnter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyEnter.Location = new System.Drawing.Point(676, 92);
            this.btnKeyEnter.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyEnter.Name = "btnKeyEnter";
            this.btnKeyEnter.Size = new System.Drawing.Size(88, 46);
            this.btnKeyEnter.TabIndex = 40;
            this.btnKeyEnter.Text = "Enter";
            this.btnKeyEnter.UseVisualStyleBackColor = true;
            this.btnKeyEnter.Click += new System.EventHandler(this.btnKeyEnter_Click);
            //
            // btnKeyA
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyA, 2);
            this.btnKeyA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyA.Location = new System.Drawing.Point(104, 92);
            this.btnKeyA.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyA.Name = "btnKeyA";
            this.btnKeyA.Size = new System.Drawing.Size(52, 46);
            this.btnKeyA.TabIndex = 29;
            this.btnKeyA.Text = "A";
            this.btnKeyA.UseVisualStyleBackColor = true;
            this.btnKeyA.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyS
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyS, 2);
            this.btnKeyS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyS.Location = new System.Drawing.Point(156, 92);
            this.btnKeyS.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyS.Name = "btnKeyS";
            this.btnKeyS.Size = new System.Drawing.Size(52, 46);
            this.btnKeyS.TabIndex = 30;
            this.btnKeyS.Text = "S";
            this.btnKeyS.UseVisualStyleBackColor = true;
            this.btnKeyS.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyF
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyF, 2);
            this.btnKeyF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyF.Location = new System.Drawing.Point(260, 92);
            this.btnKeyF.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyF.Name = "btnKeyF";
            this.btnKeyF.Size = new System.Drawing.Size(52, 46);
            this.btnKeyF.TabIndex = 32;
            this.btnKeyF.Text = "F";
            this.btnKeyF.UseVisualStyleBackColor = true;
            this.btnKeyF.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyG
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyG, 2);
            this.btnKeyG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyG.Location = new System.Drawing.Point(312, 92);
            this.btnKeyG.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyG.Name = "btnKeyG";
            this.btnKeyG.Size = new System.Drawing.Size(52, 46);
            this.btnKeyG.TabIndex = 33;
            this.btnKeyG.Text = "G";
            this.btnKeyG.UseVisualStyleBackColor = true;
            this.btnKeyG.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyH
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyH, 2);
            this.btnKeyH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyH.Location = new System.Drawing.Point(364, 92);
            this.btnKeyH.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyH.Name = "btnKeyH";
            this.btnKeyH.Size = new System.Drawing.Size(52, 46);
            this.btnKeyH.TabIndex = 34;
            this.btnKeyH.Text = "H";
            this.btnKeyH.UseVisualStyleBackColor = true;
            this.btnKeyH.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyJ
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyJ, 2);
            this.btnKeyJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyJ.Location = new System.Drawing.Point(416, 92);
            this.btnKeyJ.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyJ.Name = "btnKeyJ";
            this.btnKeyJ.Size = new System.Drawing.Size(52, 46);
            this.btnKeyJ.TabIndex = 35;
            this.btnKeyJ.Text = "J";
            this.btnKeyJ.UseVisualStyleBackColor = true;
            this.btnKeyJ.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyK
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyK, 2);
            this.btnKeyK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyK.Location = new System.Drawing.Point(468, 92);
            this.btnKeyK.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyK.Name = "btnKeyK";
            this.btnKeyK.Size = new System.Drawing.Size(52, 46);
            this.btnKeyK.TabIndex = 36;
            this.btnKeyK.Text = "K";
            this.btnKeyK.UseVisualStyleBackColor = true;
            this.btnKeyK.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyL
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyL, 2);
            this.btnKeyL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyL.Location = new System.Drawing.Point(520, 92);
            this.btnKeyL.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyL.Name = "btnKeyL";
            this.btnKeyL.Size = new System.Drawing.Size(52, 46);
            this.btnKeyL.TabIndex = 37;
            this.btnKeyL.Text = "L";
            this.btnKeyL.UseVisualStyleBackColor = true;
            this.btnKeyL.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // button38
            //
            this.tlpKeys.SetColumnSpan(this.button38, 2);
            this.button38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button38.Location = new System.Drawing.Point(572, 92);
            this.button38.Margin = new System.Windows.Forms.Padding(0);
            this.button38.Name = "button38";
            this.button38.Size = new System.Drawing.Size(52, 46);
            this.button38.TabIndex = 38;
            this.button38.Text = ";";
            this.button38.UseVisualStyleBackColor = true;
            this.button38.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyD
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyD, 2);
            this.btnKeyD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyD.Location = new System.Drawing.Point(208, 92);
            this.btnKeyD.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyD.Name = "btnKeyD";
            this.btnKeyD.Size = new System.Drawing.Size(52, 46);
            this.btnKeyD.TabIndex = 31;
            this.btnKeyD.Text = "D";
            this.btnKeyD.UseVisualStyleBackColor = true;
            this.btnKeyD.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // button40
            //
            this.tlpKeys.SetColumnSpan(this.button40, 2);
            this.button40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button40.Location = new System.Drawing.Point(624, 92);
            this.button40.Margin = new System.Windows.Forms.Padding(0);
            this.button40.Name = "button40";
            this.button40.Size = new System.Drawing.Size(52, 46);
            this.button40.TabIndex = 39;
            this.button40.Text = "'";
            this.button40.UseVisualStyleBackColor = true;
            this.button40.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyShiftLeft
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyShiftLeft, 5);
            this.btnKeyShiftLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyShiftLeft.Location = new System.Drawing.Point(0, 138);
            this.btnKeyShiftLeft.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyShiftLeft.Name = "btnKeyShiftLeft";
            this.btnKeyShiftLeft.Size = new System.Drawing.Size(130, 46);
            this.btnKeyShiftLeft.TabIndex = 41;
            this.btnKeyShiftLeft.Text = "Shift";
            this.btnKeyShiftLeft.UseVisualStyleBackColor = true;
            //
            // btnKeyShiftRight
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyShiftRight, 4);
            this.btnKeyShiftRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyShiftRight.Location = new System.Drawing.Point(650, 138);
            this.btnKeyShiftRight.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyShiftRight.Name = "btnKeyShiftRight";
            this.btnKeyShiftRight.Size = new System.Drawing.Size(114, 46);
            this.btnKeyShiftRight.TabIndex = 52;
            this.btnKeyShiftRight.Text = "Shift";
            this.btnKeyShiftRight.UseVisualStyleBackColor = true;
            //
            // btnKeyZ
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyZ, 2);
            this.btnKeyZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyZ.Location = new System.Drawing.Point(130, 138);
            this.btnKeyZ.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyZ.Name = "btnKeyZ";
            this.btnKeyZ.Size = new System.Drawing.Size(52, 46);
            this.btnKeyZ.TabIndex = 42;
            this.btnKeyZ.Text = "Z";
            this.btnKeyZ.UseVisualStyleBackColor = true;
            this.btnKeyZ.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyX
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyX, 2);
            this.btnKeyX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyX.Location = new System.Drawing.Point(182, 138);
            this.btnKeyX.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyX.Name = "btnKeyX";
            this.btnKeyX.Size = new System.Drawing.Size(52, 46);
            this.btnKeyX.TabIndex = 43;
            this.btnKeyX.Text = "X";
            this.btnKeyX.UseVisualStyleBackColor = true;
            this.btnKeyX.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyV
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyV, 2);
            this.btnKeyV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyV.Location = new System.Drawing.Point(286, 138);
            this.btnKeyV.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyV.Name = "btnKeyV";
            this.btnKeyV.Size = new System.Drawing.Size(52, 46);
            this.btnKeyV.TabIndex = 45;
            this.btnKeyV.Text = "V";
            this.btnKeyV.UseVisualStyleBackColor = true;
            this.btnKeyV.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyB
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyB, 2);
            this.btnKeyB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyB.Location = new System.Drawing.Point(338, 138);
            this.btnKeyB.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyB.Name = "btnKeyB";
            this.btnKeyB.Size = new System.Drawing.Size(52, 46);
            this.btnKeyB.TabIndex = 46;
            this.btnKeyB.Text = "B";
            this.btnKeyB.UseVisualStyleBackColor = true;
            this.btnKeyB.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyN
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyN, 2);
            this.btnKeyN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyN.Location = new System.Drawing.Point(390, 138);
            this.btnKeyN.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyN.Name = "btnKeyN";
            this.btnKeyN.Size = new System.Drawing.Size(52, 46);
            this.btnKeyN.TabIndex = 47;
            this.btnKeyN.Text = "N";
            this.btnKeyN.UseVisualStyleBackColor = true;
            this.btnKeyN.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyM
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyM, 2);
            this.btnKeyM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyM.Location = new System.Drawing.Point(442, 138);
            this.btnKeyM.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyM.Name = "btnKeyM";
            this.btnKeyM.Size = new System.Drawing.Size(52, 46);
            this.btnKeyM.TabIndex = 48;
            this.btnKeyM.Text = "M";
            this.btnKeyM.UseVisualStyleBackColor = true;
            this.btnKeyM.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // button49
            //
            this.tlpKeys.SetColumnSpan(this.button49, 2);
            this.button49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button49.Location = new System.Drawing.Point(494, 138);
            this.button49.Margin = new System.Windows.Forms.Padding(0);
            this.button49.Name = "button49";
            this.button49.Size = new System.Drawing.Size(52, 46);
            this.button49.TabIndex = 49;
            this.button49.Text = ",";
            this.button49.UseVisualStyleBackColor = true;
            this.button49.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // button50
            //
            this.tlpKeys.SetColumnSpan(this.button50, 2);
            this.button50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button50.Location = new System.Drawing.Point(546, 138);
            this.button50.Margin = new System.Windows.Forms.Padding(0);
            this.button50.Name = "button50";
            this.button50.Size = new System.Drawing.Size(52, 46);
            this.button50.TabIndex = 50;
            this.button50.Text = ".";
            this.button50.UseVisualStyleBackColor = true;
            this.button50.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // button51
            //
            this.tlpKeys.SetColumnSpan(this.button51, 2);
            this.button51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button51.Location = new System.Drawing.Point(598, 138);
            this.button51.Margin = new System.Windows.Forms.Padding(0);
            this.button51.Name = "button51";
            this.button51.Size = new System.Drawing.Size(52, 46);
            this.button51.TabIndex = 51;
            this.button51.Text = "/";
            this.button51.UseVisualStyleBackColor = true;
            this.button51.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyC
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyC, 2);
            this.btnKeyC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyC.Location = new System.Drawing.Point(234, 138);
            this.btnKeyC.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyC.Name = "btnKeyC";
            this.btnKeyC.Size = new System.Drawing.Size(52, 46);
            this.btnKeyC.TabIndex = 44;
            this.btnKeyC.Text = "C";
            this.btnKeyC.UseVisualStyleBackColor = true;
            this.btnKeyC.Click += new System.EventHandler(this.btnLetter_Click);
            //
            // btnKeyCtrlLeft
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyCtrlLeft, 3);
            this.btnKeyCtrlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyCtrlLeft.Location = new System.Drawing.Point(0, 184);
            this.btnKeyCtrlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyCtrlLeft.Name = "btnKeyCtrlLeft";
            this.btnKeyCtrlLeft.Size = new System.Drawing.Size(78, 47);
            this.btnKeyCtrlLeft.TabIndex = 53;
            this.btnKeyCtrlLeft.Text = "Ctrl";
            this.btnKeyCtrlLeft.UseVisualStyleBackColor = true;
            this.btnKeyCtrlLeft.Click += new System.EventHandler(this.btnKeyCtrlLeft_Click);
            //
            // btnKeyCtrlRight
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyCtrlRight, 2);
            this.btnKeyCtrlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyCtrlRight.Location = new System.Drawing.Point(702, 184);
            this.btnKeyCtrlRight.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyCtrlRight.Name = "btnKeyCtrlRight";
            this.btnKeyCtrlRight.Size = new System.Drawing.Size(62, 47);
            this.btnKeyCtrlRight.TabIndex = 59;
            this.btnKeyCtrlRight.Text = "Ctrl";
            this.btnKeyCtrlRight.UseVisualStyleBackColor = true;
            this.btnKeyCtrlRight.Click += new System.EventHandler(this.btnKeyCtrlLeft_Click);
            //
            // btnKeyWindows
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyWindows, 2);
            this.btnKeyWindows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyWindows.Location = new System.Drawing.Point(78, 184);
            this.btnKeyWindows.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyWindows.Name = "btnKeyWindows";
            this.btnKeyWindows.Size = new System.Drawing.Size(52, 47);
            this.btnKeyWindows.TabIndex = 54;
            this.btnKeyWindows.Text = "Esc";
            this.btnKeyWindows.UseVisualStyleBackColor = true;
            this.btnKeyWindows.Click += new System.EventHandler(this.btnKeyWindows_Click);
            //
            // btnKeyAltLeft
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyAltLeft, 2);
            this.btnKeyAltLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyAltLeft.Location = new System.Drawing.Point(130, 184);
            this.btnKeyAltLeft.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyAltLeft.Name = "btnKeyAltLeft";
            this.btnKeyAltLeft.Size = new System.Drawing.Size(52, 47);
            this.btnKeyAltLeft.TabIndex = 55;
            this.btnKeyAltLeft.Text = "Alt";
            this.btnKeyAltLeft.UseVisualStyleBackColor = true;
            this.btnKeyAltLeft.Click += new System.EventHandler(this.btnKeyAltLeft_Click);
            //
            // btnKeyAltRight
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyAltRight, 2);
            this.btnKeyAltRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyAltRight.Location = new System.Drawing.Point(598, 184);
            this.btnKeyAltRight.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyAltRight.Name = "btnKeyAltRight";
            this.btnKeyAltRight.Size = new System.Drawing.Size(52, 47);
            this.btnKeyAltRight.TabIndex = 57;
            this.btnKeyAltRight.Text = "Alt";
            this.btnKeyAltRight.UseVisualStyleBackColor = true;
            this.btnKeyAltRight.Click += new System.EventHandler(this.btnKeyAltLeft_Click);
            //
            // btnKeyMenu
            //
            this.tlpKeys.SetColumnSpan(this.btnKeyMenu, 2);
            this.btnKeyMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeyMenu.Location = new System.Drawing.Point(650, 184);
            this.btnKeyMenu.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeyMenu.Name = "btnKeyMenu";
            this.btnKeyMenu.Size = new System.Drawing.Size(52, 47);
            this.btnKeyMenu.TabIndex = 58;
            this.btnKeyMenu.Text = "Del";
            this.btnKeyMenu.UseVisualStyleBackColor = true;
            this.btnKeyMenu.Click += new System.EventHandler(this.btnKeyMenu_Click);
            //
            // btnKeySpace
            //
            this.tlpKeys.SetColumnSpan(this.btnKeySpace, 16);
            this.btnKeySpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnKeySpace.Location = new System.Drawing.Point(182, 184);
            this.btnKeySpace.Margin = new System.Windows.Forms.Padding(0);
            this.btnKeySpace.Name = "btnKeySpace";
            this.btnKeySpace.Size = new System.Drawing.Size(416, 47);
            this.btnKeySpace.TabIndex = 56;
            this.btnKeySpace.Text = "Space";
            this.btnKeySpace.UseVisualStyleBackColor = true;
            this.btnKeySpace.Click += new System.EventHandler(this.btnKeySpace_Click);
            //
            // tlpKeys
            //
            this.tlpKeys.ColumnCount = 29;
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.448981f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.447276f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.447276f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.447276f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.447276f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.447276f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.447276f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.447276f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.447276f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.447276f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.447276f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.447276f));
            this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.447276f));
            this.tlpKeys.Controls.Add(this.btnKeyTilt, 0, 0);
            this.tlpKeys.Controls.Add(this.btnKeyMenu, 25, 4);
            this.tlpKeys.Controls.Add(this.btnKeySpace, 7, 4);
            this.tlpKeys.Controls.Add(this.btnKeyShiftRight, 25, 3);
            this.tlpKeys.Controls.Add(this.btnKeyC, 9, 3);
            this.tlpKeys.Controls.Add(this.btnKeyCtrlLeft, 0, 4);
            this.tlpKeys.Controls.Add(this.btnKeyAltLeft, 5, 4);
            this.tlpKeys.Controls.Add(this.btnKey1, 2, 0);
            this.tlpKeys.Controls.Add(this.btnKeyEnter, 26, 2);
            this.tlpKeys.Controls.Add(this.btnKeyWindows, 3, 4);
            this.tlpKeys.Controls.Add(this.btnKeyD, 8, 2);
            this.tlpKeys.Controls.Add(this.button51, 23, 3);
            this.tlpKeys.Controls.Add(this.btnKeyShiftLeft, 0, 3);
            this.tlpKeys.Controls.Add(this.btnKey2, 4, 0);
            this.tlpKeys.Controls.Add(this.btnKeyR, 9, 1);
            this.tlpKeys.Controls.Add(this.btnKeyM, 17, 3);
            this.tlpKeys.Controls.Add(this.btnKey3, 6, 0);
            this.tlpKeys.Controls.Add(this.btnKeyN, 15, 3);
            this.tlpKeys.Controls.Add(this.btnKey4, 8, 0);
            this.tlpKeys.Controls.Add(this.btnKeyB, 13, 3);
            this.tlpKeys.Controls.Add(this.btnKey5, 10, 0);
            this.tlpKeys.Controls.Add(this.btnKeyV, 11, 3);
            this.tlpKeys.Controls.Add(this.button40, 24, 2);
            this.tlpKeys.Controls.Add(this.btnKeyCaps, 0, 2);
            this.tlpKeys.Controls.Add(this.btnKey6, 12, 0);
            this.tlpKeys.Controls.Add(this.button38, 22, 2);
            this.tlpKeys.Controls.Add(this.btnKey7, 14, 0);
            this.tlpKeys.Controls.Add(this.btnKeyX, 7, 3);
            this.tlpKeys.Controls.Add(this.btnKey8, 16, 0);
            this.tlpKeys.Controls.Add(this.btnKeyL, 20, 2);
            this.tlpKeys.Controls.Add(this.button27, 27, 1);
            this.tlpKeys.Controls.Add(this.btnKeyZ, 5, 3);
            this.tlpKeys.Controls.Add(this.btnKey9, 18, 0);
            this.tlpKeys.Controls.Add(this.btnKeyK, 18, 2);
            this.tlpKeys.Controls.Add(this.button25, 25, 1);
            this.tlpKeys.Controls.Add(this.btnKey0, 20, 0);
            this.tlpKeys.Controls.Add(this.btnKeyJ, 16, 2);
            this.tlpKeys.Controls.Add(this.btnKeyTab, 0, 1);
            this.tlpKeys.Controls.Add(this.btnKeyHyphen, 22, 0);
            this.tlpKeys.Controls.Add(this.btnKeyH, 14, 2);
            this.tlpKeys.Controls.Add(this.btnKeyBack, 26, 0);
            this.tlpKeys.Controls.Add(this.button24, 23, 1);
            this.tlpKeys.Controls.Add(this.btnKeyG, 12, 2);
            this.tlpKeys.Controls.Add(this.btnKeyEquals, 24, 0);
            this.tlpKeys.Controls.Add(this.btnKeyQ, 3, 1);
            this.tlpKeys.Controls.Add(this.btnKeyF, 10, 2);
            this.tlpKeys.Controls.Add(this.btnKeyW, 5, 1);
            this.tlpKeys.Controls.Add(this.btnKeyP, 21, 1);
            this.tlpKeys.Controls.Add(this.btnKeyE, 7, 1);
            this.tlpKeys.Controls.Add(this.btnKeyT, 11, 1);
            this.tlpKeys.Controls.Add(this.btnKeyY, 13, 1);
            this.tlpKeys.Controls.Add(this.btnKeyO, 19, 1);
            this.tlpKeys.Controls.Add(this.btnKeyU, 15, 1);
            this.tlpKeys.Controls.Add(this.btnKeyS, 6, 2);
            this.tlpKeys.Controls.Add(this.btnKeyI, 17, 1);
            this.tlpKeys.Controls.Add(this.btnKeyA, 4, 2);
            this.tlpKeys.Controls.Add(this.button49, 19, 3);
            this.tlpKeys.Controls.Add(this.button50, 21, 3);
            this.tlpKeys.Controls.Add(this.btnKeyCtrlRight, 27, 4);
            this.tlpKeys.Controls.Add(this.btnKeyAltRight, 23, 4);
            this.tlpKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpKeys.Location = new System.Drawing.Point(0, 0);
            this.tlpKeys.Name = "tlpKeys";
            this.tlpKeys.RowCount = 5;
            this.tlpKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpKeys.Size = new System.Drawing.Size(764, 231);
            this.tlpKeys.TabIndex = 60;
            //
            // frmKeyboard
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(764, 231);
            this.Controls.Add(this.tlpKeys);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKeyboard";
            this.Text = "Keyboard";
            this.Load += new System.EventHandler(this.frmKeyboard_Load);
            this.Shown += new System.EventHandler(this.frmKeyboard_Shown);
            this.tlpKeys.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
