using System;
using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Controls;

namespace ObneNix
{
    partial class SerialShellForm
    {
        private MetroTextBox CommandInputTextBox;
        private MetroTextBox ConsoleDisplayTextBox;
        private MetroStyleManager MetroStyleManager;
        private MetroStyleExtender MetroStyleExtender;
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CommandInputTextBox = new MetroFramework.Controls.MetroTextBox();
            this.ConsoleDisplayTextBox = new MetroFramework.Controls.MetroTextBox();
            this.MetroStyleManager = new MetroFramework.Components.MetroStyleManager(this.components);
            this.MetroStyleExtender = new MetroFramework.Components.MetroStyleExtender(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.MetroStyleManager)).BeginInit();
            this.SuspendLayout();
            // 
            // CommandInputTextBox
            // 
            // 
            // 
            // 
            this.CommandInputTextBox.CustomButton.Image = null;
            this.CommandInputTextBox.CustomButton.Location = new System.Drawing.Point(365, 2);
            this.CommandInputTextBox.CustomButton.Name = "";
            this.CommandInputTextBox.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.CommandInputTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.CommandInputTextBox.CustomButton.TabIndex = 1;
            this.CommandInputTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.CommandInputTextBox.CustomButton.UseSelectable = true;
            this.CommandInputTextBox.CustomButton.Visible = false;
            this.CommandInputTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CommandInputTextBox.Lines = new string[0];
            this.CommandInputTextBox.Location = new System.Drawing.Point(20, 218);
            this.CommandInputTextBox.MaxLength = 32767;
            this.CommandInputTextBox.Name = "CommandInputTextBox";
            this.CommandInputTextBox.PasswordChar = '\0';
            this.CommandInputTextBox.PromptText = "Command";
            this.CommandInputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.CommandInputTextBox.SelectedText = "";
            this.CommandInputTextBox.SelectionLength = 0;
            this.CommandInputTextBox.SelectionStart = 0;
            this.CommandInputTextBox.ShortcutsEnabled = true;
            this.CommandInputTextBox.Size = new System.Drawing.Size(383, 20);
            this.CommandInputTextBox.TabIndex = 0;
            this.CommandInputTextBox.UseSelectable = true;
            this.CommandInputTextBox.UseStyleColors = true;
            this.CommandInputTextBox.WaterMark = "Command";
            this.CommandInputTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.CommandInputTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.CommandInputTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CommandInputTextBox_KeyPress);
            // 
            // ConsoleDisplayTextBox
            // 
            this.ConsoleDisplayTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ConsoleDisplayTextBox.CausesValidation = false;
            // 
            // 
            // 
            this.ConsoleDisplayTextBox.CustomButton.Image = null;
            this.ConsoleDisplayTextBox.CustomButton.Location = new System.Drawing.Point(227, 2);
            this.ConsoleDisplayTextBox.CustomButton.Name = "";
            this.ConsoleDisplayTextBox.CustomButton.Size = new System.Drawing.Size(153, 153);
            this.ConsoleDisplayTextBox.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.ConsoleDisplayTextBox.CustomButton.TabIndex = 1;
            this.ConsoleDisplayTextBox.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.ConsoleDisplayTextBox.CustomButton.UseSelectable = true;
            this.ConsoleDisplayTextBox.CustomButton.Visible = false;
            this.ConsoleDisplayTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConsoleDisplayTextBox.Lines = new string[0];
            this.ConsoleDisplayTextBox.Location = new System.Drawing.Point(20, 60);
            this.ConsoleDisplayTextBox.MaxLength = 32767;
            this.ConsoleDisplayTextBox.Multiline = true;
            this.ConsoleDisplayTextBox.Name = "ConsoleDisplayTextBox";
            this.ConsoleDisplayTextBox.PasswordChar = '\0';
            this.ConsoleDisplayTextBox.ReadOnly = true;
            this.ConsoleDisplayTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ConsoleDisplayTextBox.SelectedText = "";
            this.ConsoleDisplayTextBox.SelectionLength = 0;
            this.ConsoleDisplayTextBox.SelectionStart = 0;
            this.ConsoleDisplayTextBox.ShortcutsEnabled = true;
            this.ConsoleDisplayTextBox.Size = new System.Drawing.Size(383, 158);
            this.ConsoleDisplayTextBox.TabIndex = 1;
            this.ConsoleDisplayTextBox.UseSelectable = true;
            this.ConsoleDisplayTextBox.UseStyleColors = true;
            this.ConsoleDisplayTextBox.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.ConsoleDisplayTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // MetroStyleManager
            // 
            this.MetroStyleManager.Owner = this;
            this.MetroStyleManager.Style = MetroFramework.MetroColorStyle.Blue;
            // 
            // SerialShellForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(423, 258);
            this.Controls.Add(this.ConsoleDisplayTextBox);
            this.Controls.Add(this.CommandInputTextBox);
            this.Name = "SerialShellForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Style = MetroFramework.MetroColorStyle.Blue;
            this.Text = "Indicator SN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SerialShellForm_FormClosing);
            this.Load += new System.EventHandler(this.SerialShellForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MetroStyleManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
