/*
 * A Windows Forms window reads a 3x3 matrix and a three-element vector from text boxes, multiplies
 * them and shows the product in three boxes. Closing and activating the window pass through
 * CONTROLLER to SAVE_FORM_POSITION, which keeps the window's top-left corner as two lines in
 * options.txt. Each click builds a fresh MATRIXVECTORMULTIPLY, so no numbers carry over between
 * clicks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;				//ВАЖНО
using System.IO;					//ВАЖНО
namespace MainProg						//ВАЖНО
{
	
	
	
	public class MYFORM : Form1
	{
		CONTROLLER ctrl;
		MATRIXVECTORMULTIPLY мвм;
		[System.STAThread] 
		private static void Main()
		{
			System.Windows.Forms.Application.Run(new MYFORM());
		}
		
		public MYFORM()
		{
			ctrl = new CONTROLLER();
			button1.Click +=new EventHandler(button1_Click);
			Closed += new EventHandler(Form1_Closed);
			Activated += new EventHandler(Form1_Activated);
		}
		
		protected void Form1_Closed(object sender, EventArgs e)
		{
			ctrl.SaveFormPosition(this);
		}
		
		protected void Form1_Activated(object sender, EventArgs e)
		{
			ctrl.LoadFormPosition();
		}
		
		protected void button1_Click(object sender, EventArgs e)
		{
			try
			{
				мвм = new MATRIXVECTORMULTIPLY();
				// Boxes 4–6 fill column 0, 7–9 column 1 and 10–12 column 2, because Multiply
				// treats the first index as the row; textBox5, for example, lands in row 1 and
				// scales vector cell 0.
				мвм.matrix.Cell[0,0] = Convert.ToDouble(textBox4.Text);
				мвм.matrix.Cell[1,0] = Convert.ToDouble(textBox5.Text);
				мвм.matrix.Cell[2,0] = Convert.ToDouble(textBox6.Text);
				мвм.matrix.Cell[0,1] = Convert.ToDouble(textBox7.Text);
				мвм.matrix.Cell[1,1] = Convert.ToDouble(textBox8.Text);
				мвм.matrix.Cell[2,1] = Convert.ToDouble(textBox9.Text);
				мвм.matrix.Cell[0,2] = Convert.ToDouble(textBox10.Text);
				мвм.matrix.Cell[1,2] = Convert.ToDouble(textBox11.Text);
				мвм.matrix.Cell[2,2] = Convert.ToDouble(textBox12.Text);
				мвм.vector.Cell[0] = Convert.ToDouble(textBox13.Text);
				мвм.vector.Cell[1] = Convert.ToDouble(textBox14.Text);
				мвм.vector.Cell[2] = Convert.ToDouble(textBox15.Text);
				VECTOR в = мвм.Multiply();
				textBox1.Text = Convert.ToString(в.Cell[0]);
				textBox2.Text = Convert.ToString(в.Cell[1]);
				textBox3.Text = Convert.ToString(в.Cell[2]);
			}
			catch (FormatException ex)
			{
				// Parsing finishes before any output box is written, so bad input leaves the
				// previous result showing.
				MessageBox.Show(ex.Message);
			}
		}
	}
	
	
	public class SAVE_FORM_POSITION
	{
		public bool positioned = false;
		public Point pos;
		/// <summary>
		/// A relative path, so the file is resolved against the process's current directory.
		/// </summary>
		public String curFile = "options.txt";
		public void LoadFormPosition()
		{
			// The positioned flag keeps later activations from moving the window back after a
			// successful load.
			if (File.Exists(curFile) & !positioned)
			{
				StreamReader rd;
				rd = new StreamReader(curFile);
				
				try
				{
					pos.X = Convert.ToInt32(rd.ReadLine());
					pos.Y = Convert.ToInt32(rd.ReadLine());
					// This is set only once both lines parse, so a malformed file is retried on
					// the next activation.
					this.positioned=true; 
					Form.ActiveForm.Location = pos;
				}
				catch (FormatException) { }
				
				rd.Close();
			}
		}
		/// <summary>
		/// The file holds two lines, X then Y, the order LoadFormPosition reads them.
		/// </summary>
		public void SaveFormPosition(Form form)
		{
			StreamWriter wr;
			// Opening a StreamWriter on a path truncates the file, so each save replaces the
			// earlier coordinates.
			wr = new StreamWriter(curFile);
			
			// A minimized window's Location can be off-screen; RestoreBounds keeps where it stood.
			pos = form.WindowState == FormWindowState.Minimized ? form.RestoreBounds.Location : form.Location;
			string s;
			s = Convert.ToString(pos.X);
			wr.WriteLine(s);
			s = Convert.ToString(pos.Y);
			wr.WriteLine(s);
			
			wr.Close();
		}
	}
	
	internal class CONTROLLER
	{
		public CONTROLLER() 
		{ 
			// One instance lives as long as the controller, so its positioned flag persists across
			// activations.
			формаПоложениеФайла = new SAVE_FORM_POSITION();
		}
		
		SAVE_FORM_POSITION формаПоложениеФайла;
		
		public void SaveFormPosition(Form form) { формаПоложениеФайла.SaveFormPosition(form); }
		public void LoadFormPosition() { формаПоложениеФайла.LoadFormPosition(); }
	}
	
	
	public class MATRIX
	{
		public MATRIX(int n, int m)
		{
			this.n = n;
			this.m = m;
			this.Cell = new double[n,m];
		}
		
		public double[,] Cell;
		public int n;
		public int m;
	}
	
	
	public class VECTOR
	{
		public VECTOR(int length)
		{
			this.length = length;
			this.Cell = new double[length];
		}
		
		public double[] Cell;
		public int length;
	}
	
	
	public class MATRIXVECTORMULTIPLY
	{
		public VECTOR vector;
		public MATRIX matrix;
		public MATRIXVECTORMULTIPLY()
		{
			vector = new VECTOR(3);
			matrix = new MATRIX(3, 3);
		}
		
		VECTOR с;
		public VECTOR Multiply()
		{
			VECTOR с = new VECTOR(3);
			for (int i = 0; i < matrix.n; i++)
			{
				for (int j = 0; j < matrix.m; j++)
				{
					// Each row sum starts from the new vector's zeros; row [1,2,3] with vector
					// [1,0,1] gives 1+0+3=4.
					с.Cell[i] = с.Cell[i] + matrix.Cell[i,j]*vector.Cell[j];
				}
			}
			return с;
		}
	}
}
