// Aside, out of the build: first-commit lines 42-45 of FrmMain.cs. FrmMain.Designer.cs declares the same four fields, and a partial class can't declare a field twice.
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
