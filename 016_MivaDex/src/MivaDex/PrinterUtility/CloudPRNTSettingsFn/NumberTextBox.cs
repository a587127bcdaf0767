/*
 * Text box that accepts only digits and Backspace. It keeps a typed digit only when the resulting
 * text is a number from 1 to 7200, and it drops paste messages.
 */
using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn
{
	public class NumberTextBox : TextBox
	{
		private const int WM_PASTE = 0x0302;
		private bool canPaste;
		private System.ComponentModel.IContainer components;

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);

			// 0～9のキーはそのまま入力される
			if ('0' <= e.KeyChar && e.KeyChar <= '9')
			{
				// 入力された文字を得る
				string strInput = e.KeyChar.ToString();

				// 挿入ポイントを得る
				int iPos = this.SelectionStart;
				// Builds the text as it would look after the key replaces the selection. Example:
				// "720" with the caret at the end plus "1" gives "7201" > 7200, so the key is
				// rejected; selecting all and typing "0" gives 0 < 1, also rejected.
				string strTopInsertPoint = this.Text.Substring(0, iPos);
				string strLastInsertPoint = this.Text.Substring(iPos + this.SelectionLength);

				// 挿入後の文字列を得る
				string strInsert = strTopInsertPoint + strInput + strLastInsertPoint;

				int iText = 0;
				// Text too long for Int32 fails TryParse and leaves 0, so the key is rejected.
				Int32.TryParse(strInsert, out iText);

				// 入力可能な範囲(1～7200)を超えている場合は入力しない
				if (1 > iText || iText > 7200)
				{
					e.Handled = true;
				}
			}
			// BackSpaceキーはそのまま入力される
			else if (e.KeyChar == (char)Keys.Back)
			{
			}
			// それ以外のキーはすべて入力不可
			else
			{
				e.Handled = true;
			}
		}

		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			base.OnValidating(e);
		}

		protected override void WndProc(ref Message m)
		{
			// canPaste keeps its default false, so every WM_PASTE is swallowed before the base
			// TextBox sees it.
			if (m.Msg == WM_PASTE && !canPaste)
			{
				// ペーストイベントを無視する
				return;
			}
			base.WndProc(ref m);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
