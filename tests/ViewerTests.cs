using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Java_Class_Viewer.Tests
{
	public class ViewerTests
	{
		// Under the test runner the assembly is shadow-copied, so CodeBase, not Location, finds it.
		private static readonly string Exe = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;

		/// <summary>
		/// Run under mono with a path, as the viewer is: creates Form1 as Form1.Main does, shows it so
		/// its Load reads the file from the command line, and prints the label, then each tree node
		/// indented by its level.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Form1 form = new Form1();
			form.Show();
			StringBuilder sb = new StringBuilder(form.Controls.Find("label1", true)[0].Text + "\n");
			Print(((TreeView)form.Controls.Find("treeView1", true)[0]).Nodes, sb);
			Console.OutputEncoding = new UTF8Encoding(false);
			Console.Write(sb);
		}

		private static void Print(TreeNodeCollection nodes, StringBuilder sb)
		{
			foreach(TreeNode node in nodes)
			{
				sb.Append(new string('\t', node.Level)).Append(node.Text).Append("\n");
				Print(node.Nodes, sb);
			}
		}

		private static string View(string path)
		{
			ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Exe + "\" \"" + path + "\"");
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			psi.StandardOutputEncoding = Encoding.UTF8;
			using(Process p = Process.Start(psi))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output;
			}
		}

		private static string TempFile(byte[] content)
		{
			string path = Path.GetTempFileName();
			File.WriteAllBytes(path, content);
			return path;
		}

		[Fact]
		public void ShowsTheVersionAndTreeOfAClass()
		{
			string path = Path.Combine(Path.GetDirectoryName(Exe), "data", "Sample.class");
			Assert.Equal(path + "\nFile Virsion : 52.0\n\n" +
				" public class Sample extends java/util/Random\n" +
				"\tInterfaces\n" +
				"\t\tjava/lang/Cloneable\n" +
				"\t\tjava/io/Serializable\n" +
				"\tField\n" +
				"\t\t private int  count\n" +
				"\t\t protected static final long  LIMIT\n" +
				"\t\t public java/lang/String[]  names\n" +
				"\t\t java/util/List  items\n" +
				"\t\t transient char  größe名\n" +
				"\tMethods\n" +
				"\t\t public void  Sample( int , java/lang/String )\n" +
				"\t\t public synchronized int[]  pick( int[] , int , java/lang/String )\n" +
				"\t\t static double  twice( double )\n" +
				"\t\t public native void  poke( long )\n" +
				"\t\t static java/lang/Runnable  later( java/lang/String[] )\n" +
				"\t\t private static void  lambda$later$0( java/lang/String[] )\n", View(path));
		}

		[Fact]
		public void ReportsAMissingFile()
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".class");
			Assert.Equal(path + "は見つけられませんでした。\n", View(path));
		}

		[Fact]
		public void ReportsAFileThatIsNotAClassFile()
		{
			string path = TempFile(Encoding.ASCII.GetBytes("not a class file"));
			Assert.Equal(path + "はJavaのClassファイルとして認識できませんでした。\n", View(path));
		}

		[Fact]
		public void ReportsAnUnknownConstantPoolTag()
		{
			// A Utf8 "A" at index 1, then tag 19 at index 2.
			string path = TempFile(new byte[] { 0xca, 0xfe, 0xba, 0xbe, 0, 0, 0, 52, 0, 3, 1, 0, 1, 0x41, 19 });
			Assert.Equal("19を解釈できませんでした。2\n", View(path));
		}
	}
}
