using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
namespace MainProg
{
	public class MYFORMTests : IDisposable
	{
		// The tests run under Xvfb with openbox: without a window manager no form is activated.
		static Control Field(Form form, string name)
		{
			return (Control)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}
		
		string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		
		public MYFORMTests()
		{
			Directory.CreateDirectory(dir);
			Directory.SetCurrentDirectory(dir);
		}
		
		public void Dispose()
		{
			Directory.SetCurrentDirectory(Path.GetTempPath());
			Directory.Delete(dir, true);
		}
		
		static void Pump(Func<bool> done)
		{
			for (int i = 0; i < 500 && !done(); i++) { Application.DoEvents(); Thread.Sleep(10); }
			Assert.True(done());
		}
		
		class TESTFORM : MYFORM
		{
			public void ActivateAgain() { OnActivated(EventArgs.Empty); }
		}
		
		static TESTFORM ShowActive()
		{
			TESTFORM form = new TESTFORM();
			form.Show();
			Pump(() => Form.ActiveForm == form);
			return form;
		}
		
		Form closed;
		
		// Closes the first form other than skip to become active, while a modal loop or Application.Run waits.
		void CloseActiveBut(Form skip)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += new EventHandler((s, e) => { if (Form.ActiveForm != null && Form.ActiveForm != skip) { timer.Stop(); closed = Form.ActiveForm; closed.Close(); } });
			timer.Start();
		}
		
		[Fact]
		public void StartShowsMatrixVectorButtonAndResultColumns()
		{
			CloseActiveBut(null);
			// No options.txt here: the first activation leaves the window where it opened.
			typeof(MYFORM).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			// Columns left to right: the matrix's three, the vector, the button, the result.
			int left = -1;
			foreach (int first in new int[] { 4, 7, 10, 13, 0, 1 })
			{
				Control top = Field(closed, first == 0 ? "button1" : "textBox" + first);
				Assert.True(top.Left > left);
				left = top.Left;
				for (int row = 1; first != 0 && row < 3; row++)
				{
					Control below = Field(closed, "textBox" + (first + row));
					Assert.Equal(left, below.Left);
					Assert.True(below.Top > top.Top);
					top = below;
				}
			}
		}
		
		[Fact]
		public void ButtonPutsMatrixTimesVectorInResultColumn()
		{
			TESTFORM form = ShowActive();
			// Rows 1 2 3 / 4 5 6 / 7 8 10, typed a column at a time, times the vector 1 1 2.
			string[] typed = { "1", "4", "7", "2", "5", "8", "3", "6", "10", "1", "1", "2" };
			for (int n = 4; n <= 15; n++)
				Field(form, "textBox" + n).Text = typed[n - 4];
			((Button)Field(form, "button1")).PerformClick();
			Assert.Equal(new[] { "9", "21", "35" }, new[] { Field(form, "textBox1").Text, Field(form, "textBox2").Text, Field(form, "textBox3").Text });
			// An empty box is reported in a message box, not thrown.
			Field(form, "textBox15").Text = "";
			CloseActiveBut(form);
			((Button)Field(form, "button1")).PerformClick();
			Assert.NotNull(closed);
			form.Close();
		}
		
		[Fact]
		public void CloseSavesPositionXThenY()
		{
			// Minimized, no form of the application is active.
			foreach (FormWindowState state in new[] { FormWindowState.Normal, FormWindowState.Minimized })
			{
				File.Delete("options.txt");
				TESTFORM form = ShowActive();
				form.Location = new Point(123, 145);
				form.WindowState = state;
				Pump(() => (Form.ActiveForm == null) == (state == FormWindowState.Minimized));
				form.Close();
				Assert.Equal(new[] { "123", "145" }, File.ReadAllLines("options.txt"));
			}
		}
		
		[Fact]
		public void FirstActivationRestoresPositionLaterOnesLeaveIt()
		{
			File.WriteAllLines("options.txt", new[] { "123", "145" });
			TESTFORM form = ShowActive();
			Pump(() => form.Location == new Point(123, 145));
			form.Location = new Point(200, 100);
			form.ActivateAgain();
			Assert.Equal(new Point(200, 100), form.Location);
			form.Close();
		}
	}
}
