/*
 * Builds a window of text boxes in a grid: twelve in columns 0 to 3 over three rows, a button,
 * then three more in column 5. Box places each one from its column and row and adds it to the
 * form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace MainProg
{
	public class Form1 : Form
	{
		protected Button button1;
		protected TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8;
		protected TextBox textBox9, textBox10, textBox11, textBox12, textBox13, textBox14, textBox15;
		
		public Form1()
		{
			this.Text = "Matrix × vector";
			this.ClientSize = new Size(440, 100);
			// Matrix columns left to right, each top to bottom: Cell[row, column].
			textBox4 = Box(0, 0); textBox5 = Box(0, 1); textBox6 = Box(0, 2);
			textBox7 = Box(1, 0); textBox8 = Box(1, 1); textBox9 = Box(1, 2);
			textBox10 = Box(2, 0); textBox11 = Box(2, 1); textBox12 = Box(2, 2);
			textBox13 = Box(3, 0); textBox14 = Box(3, 1); textBox15 = Box(3, 2);
			button1 = new Button();
			button1.Text = "Multiply";
			// The button fills the gap of the empty column 4, between x 282 and 362.
			button1.SetBounds(292, 38, 60, 23);
			this.Controls.Add(button1);
			textBox1 = Box(5, 0); textBox2 = Box(5, 1); textBox3 = Box(5, 2);
		}
		
		private TextBox Box(int column, int row)
		{
			TextBox box = new TextBox();
			// Cells are 70 pixels apart across and 28 down from a 12-pixel margin, so Box(5, 2)
			// lands at (362, 68).
			box.SetBounds(12 + column * 70, 12 + row * 28, 60, 20);
			this.Controls.Add(box);
			return box;
		}
	}
}
