/*
 * Reads a compiled Java class file and shows its declarations as a tree in a Windows form. When
 * the form loads, Form1_Load picks the file, checks its magic number and reads every section in
 * file order into parallel array fields. The big-endian helpers decode the raw numbers as it
 * reads. The name, descriptor and flag helpers then turn constant-pool indices into Java-like text
 * for the tree nodes. Those helpers read Constants and ThisClass, so they only work after the
 * constant pool and class header have been parsed.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Java_Class_Viewer
{
	/// <summary>
	/// Tag byte values that open each constant-pool entry; the switch in Form1_Load matches the
	/// first byte of an entry against these.
	/// </summary>
	public enum CONSTANT{
		Utf8 = 0x01,
		/// <summary>
		/// Tag 2 has no payload here, so an entry with this tag consumes only its tag byte and
		/// leaves its slot empty.
		/// </summary>
		Unused = 0x02,
		Integer = 0x03,
		Float = 0x04,
		Long =0x05,
		Double = 0x06,
		Class = 0x07,
		String = 0x08,
		Fieldref = 0x09,
		Methodref = 0x0a,
		InterfaceMethodref = 0x0b,
		NameAndType = 0x0c,
		MethodHandle = 0x0f,
		MethodType = 0x10,
		InvokeDynamic = 0x12
	}
	/// <summary>
	/// Access-flag bits as found in class, field and method flag words; getACCString tests each one
	/// with a bitwise AND.
	/// </summary>
	public enum ACC_CONSTANT{
		ACC_PUBLIC = 0x0001,
		ACC_PRIVATE = 0x0002,
		ACC_PROTECTED = 0x0004,
		ACC_STATIC = 0x0008,
		ACC_FINAL = 0x0010,
		ACC_SYNCRO = 0x0020,
		ACC_VOLATILE = 0x0040,
		ACC_TRANSIENT = 0x0080,
		ACC_NATIVE = 0x0100,
		ACC_INTERFACE = 0x0200,
		ACC_ABSTRACT = 0x0400,
		ACC_STRICT = 0x0800
	}
		
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;


		private string SourceFile;
		private short MinorInt;
		private short MajourInt;
		private short ConstantCount;
		/// <summary>
		/// Tag of each constant-pool slot, indexed exactly as the pool is (slot 0 and the slot
		/// after each Long or Double stay 0).
		/// </summary>
		private int[] Const_Index;
		/// <summary>
		/// Text form of each constant-pool slot: decoded text for Utf8, the numeric value for
		/// Integer, Float, Long and Double, and the referenced index or indices as decimal text for
		/// the other kinds.
		/// </summary>
		private string[] Constants;
		private int AccessFlag;
		private int ThisClass;
		private int SuperClass;
		private int  InterfaceCount;
		private int[] Interface;
		private int  FieldCount;
		/// <summary>
		/// Field and method arrays are 1-based with length count+1, so slot 0 is never filled; the
		/// jagged ones are indexed [member][attribute], also from 1.
		/// </summary>
		private int[] Field_ACC;
		private int[] Field_Name;
		private int[] Field_Desc;
		private int[] Field_Attr_Count;
		private int[][] Field_Attr_Name;
		private int[][] Field_Attr_Size;
		/// <summary>
		/// Raw attribute bodies, stored undecoded with their length in the matching Size array.
		/// </summary>
		private byte[][][] Field_Attr;
		private int  MethodCount;
		private int[] Method_ACC;
		private int[] Method_Name;
		private int[] Method_Desc;
		private int[] Method_Attr_Count;
		private int[][] Method_Attr_Name;
		private int[][] Method_Attr_Size;
		private byte[][][] Method_Attr;
		private int Attribute_Count;
		private int[] Attribute_Name;
		private int[] Attribute_Size;
		private byte[][] Attribute;

		private System.Windows.Forms.TreeView treeView1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Separator placed between the two indices of two-index constants, e.g. "5 12" for a
		/// Methodref whose class is #5 and name-and-type is #12.
		/// </summary>
		private string refDelimiter = " ";

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();

			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1});
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(400, 72);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(3, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(394, 49);
			this.label1.TabIndex = 0;
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.treeView1.ImageIndex = -1;
			this.treeView1.Location = new System.Drawing.Point(0, 85);
			this.treeView1.Name = "treeView1";
			this.treeView1.SelectedImageIndex = -1;
			this.treeView1.Size = new System.Drawing.Size(400, 440);
			this.treeView1.TabIndex = 1;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(400, 525);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.treeView1,
																		  this.groupBox1});
			this.Name = "Form1";
			this.Text = "Java Class Viewer";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			byte[] Java_Magic = {0xca, 0xfe, 0xba, 0xbe};
			string[] Args = System.Environment.GetCommandLineArgs();
			// The first command-line argument takes priority; only without one is the open-file
			// dialog shown.
			if(Args.GetLength(0)>1)
				SourceFile = Args[1];
			else
			{
				if(openFileDialog1.ShowDialog()==DialogResult.OK)
					SourceFile = openFileDialog1.FileName;
			}
			// If the dialog was cancelled SourceFile is still null, and File.Exists returns false
			// for null, so this check also covers cancellation.
			if(System.IO.File.Exists(SourceFile)==false)
			{
				label1.Text = SourceFile + "は見つけられませんでした。";
				return;
			}
			System.IO.FileStream fs = new FileStream(SourceFile,FileMode.Open,FileAccess.Read);
			BinaryReader br = new System.IO.BinaryReader(fs);
			
			byte[] Java_Ready =  br.ReadBytes(4);
			// ReadBytes returns fewer bytes at end of stream, so the length test stops short files
			// from being indexed past their end.
			if(Java_Ready.Length < 4 || Java_Ready[0] != Java_Magic[0]||
				Java_Ready[1]!=Java_Magic[1]||
				Java_Ready[2]!=Java_Magic[2]||
				Java_Ready[3]!=Java_Magic[3])
			{
				label1.Text = SourceFile + "はJavaのClassファイルとして認識できませんでした。";
				br.Close();
				return;
			}
			MinorInt = s2bS(br.ReadBytes(2));
			MajourInt = s2bS(br.ReadBytes(2));
			ConstantCount = s2bS(br.ReadBytes(2));
			// Pool indices run from 1 to ConstantCount-1, so arrays of ConstantCount length leave
			// slot 0 unused and the loop starts at 1.
			Const_Index = new int[ConstantCount];
			Constants = new string[ConstantCount];
			for(int i = 1 ; i < ConstantCount ; i++)
			{
				byte c = br.ReadByte();
				switch(c)
				{
					case (byte)CONSTANT.Utf8:
						// The two-byte length counts bytes, not characters, so cs sized to slen
						// always has room and len counts the characters actually produced.
						short slen = s2bS(br.ReadBytes(2));
						byte[] sr = br.ReadBytes(slen);
						char[] cs = new char[slen];
						int len = 0;
						for(int j = 0 ; j < slen ; j++)
						{
							// Byte 0xxxxxxx is a single character; a lead byte with 1110 in its
							// top bits starts three bytes; any other lead byte is treated as the
							// start of two bytes. For C3 A9: (0x03<<6)+0x29 = 0xE9.
							if((sr[j] & 0x80)==0)
							{
								cs[len] = (char)sr[j];							
							}
							else if((sr[j] & 0xE0) == 0xE0) 
							{
								// Takes 4 bits from the lead byte and 6 from each follow byte; the
								// two j++ skip the consumed follow bytes.
								cs[len] = (char)(((sr[j] & 0x0f) << 12)+((sr[(j+1)] & 0x3f) << 6)+(sr[(j+2)] & 0x3f));
								j++; j++;
							}
							else
							{
								cs[len] = (char)(((sr[j] & 0x1f) << 6)+(sr[(j+1)] & 0x3f));
								j++;
							}
							len++;
						}

						Const_Index[i] = (int)CONSTANT.Utf8;
						Constants[i] = new string(cs,0,len);
						break;
					case (byte)CONSTANT.Unused:
						break;
					case (byte)CONSTANT.Integer:
						Const_Index[i] = (int)CONSTANT.Integer;
						Constants[i] = s2bI(br.ReadBytes(4)).ToString();
						break;
					case (byte)CONSTANT.Float:
						Const_Index[i] = (int)CONSTANT.Float;
						Constants[i] = s2bF(br.ReadBytes(4)).ToString();
						break;
					case (byte)CONSTANT.Long:
						Const_Index[i] = (int)CONSTANT.Long;
						Constants[i] = s2bL(br.ReadBytes(8)).ToString();
						// Long and Double entries occupy two pool slots, so the extra increment
						// skips the second slot and keeps later indices aligned with the file.
						i++;
						break;
					case (byte)CONSTANT.Double:
						Const_Index[i] = (int)CONSTANT.Double;
						Constants[i] = s2bD(br.ReadBytes(8)).ToString();
						i++;
						break;
					case (byte)CONSTANT.Class:
						Const_Index[i] = (int)CONSTANT.Class;
						// Stores the index of the Utf8 entry holding the class name; getClassName
						// converts this text back to a number to look the name up.
						Constants[i] = s2bS(br.ReadBytes(2)).ToString();
						break;
					case (byte)CONSTANT.String:
						Const_Index[i] = (int)CONSTANT.String;
						Constants[i] = s2bS(br.ReadBytes(2)).ToString();
						break;
					case (byte)CONSTANT.Fieldref:
						Const_Index[i] = (int)CONSTANT.Fieldref;
						Constants[i] = s2bS(br.ReadBytes(2)).ToString() + refDelimiter + s2bS(br.ReadBytes(2)).ToString();
						break;
					case (byte)CONSTANT.Methodref:
						Const_Index[i] = (int)CONSTANT.Methodref;
						Constants[i] = s2bS(br.ReadBytes(2)).ToString() + refDelimiter + s2bS(br.ReadBytes(2)).ToString();
						break;
					case (byte)CONSTANT.InterfaceMethodref:
						Const_Index[i] = (int)CONSTANT.InterfaceMethodref;
						Constants[i] = s2bS(br.ReadBytes(2)).ToString() + refDelimiter + s2bS(br.ReadBytes(2)).ToString();
						break;
					case (byte)CONSTANT.NameAndType:
						Const_Index[i] = (int)CONSTANT.NameAndType;
						Constants[i] = s2bS(br.ReadBytes(2)).ToString() + refDelimiter + s2bS(br.ReadBytes(2)).ToString();
						break;
					case (byte)CONSTANT.MethodHandle:
						Const_Index[i] = (int)CONSTANT.MethodHandle;
						// The first part is a single-byte kind read with ReadByte, followed by a
						// two-byte reference index.
						Constants[i] = br.ReadByte().ToString() + refDelimiter + s2bS(br.ReadBytes(2)).ToString();
						break;
					case (byte)CONSTANT.MethodType:
						Const_Index[i] = (int)CONSTANT.MethodType;
						Constants[i] = s2bS(br.ReadBytes(2)).ToString();
						break;
					case (byte)CONSTANT.InvokeDynamic:
						Const_Index[i] = (int)CONSTANT.InvokeDynamic;
						Constants[i] = s2bS(br.ReadBytes(2)).ToString() + refDelimiter + s2bS(br.ReadBytes(2)).ToString();
						break;
					default:
						// An unknown tag leaves the rest of the stream unreadable, because its
						// payload length is unknown, so parsing stops here with a message and
						// nothing is added to the tree.
						label1.Text = label1.Text + c.ToString() + "を解釈できませんでした。" + i.ToString() + Constants[i];
						br.Close();
						return ;
				}
			}

			AccessFlag = s2bS(br.ReadBytes(2));
			ThisClass = s2bS(br.ReadBytes(2));
			SuperClass = s2bS(br.ReadBytes(2));
			InterfaceCount = s2bS(br.ReadBytes(2));
			// Same 1-based layout as the field and method arrays; a count of 0 gives a one-element
			// array and the loop does not run.
			Interface = new int[(InterfaceCount+1)];
			for(int i = 1 ; i <= InterfaceCount ; i++)
				Interface[i] = s2bS(br.ReadBytes(2));
			FieldCount = s2bS(br.ReadBytes(2));
			Field_ACC = new int[FieldCount+1];
			Field_Name = new int[FieldCount+1];
			Field_Desc = new int[FieldCount+1];
			Field_Attr_Count = new int[FieldCount+1];
			Field_Attr_Name = new int[FieldCount+1][];
			Field_Attr_Size = new int[FieldCount+1][];
			Field_Attr = new byte[FieldCount+1][][];
			for(int i = 1 ; i <= FieldCount ; i++)
			{
				Field_ACC[i] = s2bS(br.ReadBytes(2));
				Field_Name[i] = s2bS(br.ReadBytes(2));
				Field_Desc[i] = s2bS(br.ReadBytes(2));
				Field_Attr_Count[i] = s2bS(br.ReadBytes(2));
				Field_Attr_Name[i] = new int[Field_Attr_Count[i]+1];
				Field_Attr_Size[i] = new int[Field_Attr_Count[i]+1];
				Field_Attr[i] = new byte[Field_Attr_Count[i]+1][];
				for(int j = 1 ; j <= Field_Attr_Count[i] ; j++)
				{
					Field_Attr_Name[i][j] = s2bS(br.ReadBytes(2));
					// The attribute length is four bytes and gives the exact number of body bytes
					// to read next, which keeps the reader positioned at the following entry.
					Field_Attr_Size[i][j] = s2bI(br.ReadBytes(4));
					Field_Attr[i][j] = br.ReadBytes(Field_Attr_Size[i][j]);
				}
			}
			MethodCount = s2bS(br.ReadBytes(2));
			Method_ACC = new int[MethodCount+1];
			Method_Name = new int[MethodCount+1];
			Method_Desc = new int[MethodCount+1];
			Method_Attr_Count = new int[MethodCount+1];
			Method_Attr_Name = new int[MethodCount+1][];
			Method_Attr_Size = new int[MethodCount+1][];
			Method_Attr = new byte[MethodCount+1][][];
			for(int i = 1 ; i <= MethodCount ; i++)
			{
				Method_ACC[i] = s2bS(br.ReadBytes(2));
				Method_Name[i] = s2bS(br.ReadBytes(2));
				Method_Desc[i] = s2bS(br.ReadBytes(2));
				Method_Attr_Count[i] = s2bS(br.ReadBytes(2));
				Method_Attr_Name[i] = new int[Method_Attr_Count[i]+1];
				Method_Attr_Size[i] = new int[Method_Attr_Count[i]+1];
				Method_Attr[i]= new byte[Method_Attr_Count[i]+1][];
				for(int j = 1 ; j <= Method_Attr_Count[i] ; j++)
				{
					Method_Attr_Name[i][j] = s2bS(br.ReadBytes(2));
					Method_Attr_Size[i][j] = s2bI(br.ReadBytes(4));
					Method_Attr[i][j] = br.ReadBytes(Method_Attr_Size[i][j]);
				}
			}
			Attribute_Count = s2bS(br.ReadBytes(2));
			Attribute_Name = new int[Attribute_Count+1];
			Attribute_Size = new int[Attribute_Count+1];
			Attribute = new byte[Attribute_Count+1][];
			for(int i = 1 ; i <= Attribute_Count ; i++)
			{
				Attribute_Name[i] = s2bS(br.ReadBytes(2));
				Attribute_Size[i] = s2bI(br.ReadBytes(4));
				Attribute[i] = br.ReadBytes(Attribute_Size[i]);
			}



			// Closing the reader also closes fs.
			br.Close();
			// Shows the version as major.minor, e.g. 52.0 for major 52 and minor 0.
			label1.Text = SourceFile + "\n";
			label1.Text += "File Virsion : " + MajourInt.ToString() + "." + MinorInt.ToString() + "\n";
			// The root line reads like a class header, e.g. " public class Foo extends
			// java/lang/Object"; names stay in the file's slash-separated form.
			System.Windows.Forms.TreeNode ClassNode = new TreeNode(getACCString(AccessFlag,false) + " class " + getClassName(ThisClass) + " extends " + getClassName(SuperClass));
			treeView1.Nodes.Add(ClassNode);
			// Each section node is added only when its count is positive, so empty sections do not
			// appear.
			if(InterfaceCount>0)
			{
				System.Windows.Forms.TreeNode InterfaceNode = new TreeNode("Interfaces");
				ClassNode.Nodes.Add(InterfaceNode);
				for(int i = 1 ; i<= InterfaceCount ; i++)
					InterfaceNode.Nodes.Add(new TreeNode(getClassName(Interface[i])));
			}

			if(FieldCount>0)
			{
				System.Windows.Forms.TreeNode FieldNode = new TreeNode("Field");
				ClassNode.Nodes.Add(FieldNode);
				for(int i = 1 ; i <= FieldCount ; i++)
					FieldNode.Nodes.Add(new TreeNode(getACCString(Field_ACC[i],false) + " " + getFieldDesc(Field_Desc[i]) + " " + getName(Field_Name[i])));
			}
			if(MethodCount>0)
			{
				System.Windows.Forms.TreeNode MethodNode = new TreeNode("Methods");
				ClassNode.Nodes.Add(MethodNode);
				for(int i = 1 ; i <= MethodCount ; i++)
					MethodNode.Nodes.Add(new TreeNode(getACCString(Method_ACC[i],true) + " " + getMethodReturn(Method_Desc[i]) + " " + getName(Method_Name[i]) + getMethodParam(Method_Desc[i])));
		
			}


			ClassNode.Expand();
		}
		/// <summary>
		/// Decodes two bytes as a big-endian short and returns 0 if fewer than two were read, e.g.
		/// 0x01 0x2C gives 300.
		/// </summary>
		private short s2bS(byte[] in_data)
		{
			if(in_data.Length>=2)
				return (short)((in_data[0]<<8) + (in_data[1]));
			else
				return 0;
		}
		/// <summary>
		/// Same big-endian scheme over four bytes; a short read yields 0 instead of an exception.
		/// </summary>
		private int s2bI(byte[] in_data)
		{
			if(in_data.Length>=4)
				return (in_data[0]<<24) + (in_data[1]<<16) + (in_data[2]<<8) + (in_data[3]);
			else
				return 0;
		}
		/// <summary>
		/// Each byte is widened to long before shifting so the high bytes land in bits 32–63.
		/// </summary>
		private long s2bL(byte[] in_data)
		{
			if(in_data.Length>=8)
				return ((long)in_data[0]<<56) + ((long)in_data[1]<<48) + ((long)in_data[2]<<40) + ((long)in_data[3]<<32) +
					((long)in_data[4]<<24) + ((long)in_data[5]<<16) + ((long)in_data[6]<<8) + ((long)in_data[7]);
			else
				return 0;
		}
		/// <summary>
		/// Builds the same big-endian integer as s2bI and converts that number to float.
		/// </summary>
		private float s2bF(byte[] in_data)
		{
			if(in_data.Length>=4)
				return (float)((in_data[0]<<24) + (in_data[1]<<16) + (in_data[2]<<8) + (in_data[3]));
			else
				return (float)0.0;
		}
		private double s2bD(byte[] in_data)
		{
			if(in_data.Length>=8)
				return (double)(((long)in_data[0]<<56) + ((long)in_data[1]<<48) + ((long)in_data[2]<<40) + ((long)in_data[3]<<32) +
					((long)in_data[4]<<24) + ((long)in_data[5]<<16) + ((long)in_data[6]<<8) + ((long)in_data[7]));
			else
				return 0.0;
		}
		/// <summary>
		/// Follows two hops: a Class constant's text is the index of its Utf8 name. Index 0 returns
		/// an empty string, so a zero superclass index yields an empty name.
		/// </summary>
		private string getClassName(int index)
		{
			if(index>0)
				return Constants[System.Convert.ToInt32(Constants[index])];
			else
				return "";
		}
		private string getName(int index)
		{
			if(index>0)
			{
				string s = Constants[index];
				// Constructors are stored under the name "<init>", so they are shown with the
				// class name as in Java source.
				if(s=="<init>")
					s = getClassName(ThisClass);
				return s;
			}
			else
				return "";
		}
		/// <summary>
		/// Walks a field descriptor one character at a time: each '[' adds "[]" to a pending
		/// suffix, "L...;" yields the text between L and ';', and primitive codes map through
		/// getDescString. "[I" gives "int[] ", "Ljava/lang/String;" gives "java/lang/String ".
		/// </summary>
		private string getFieldDesc(int index)
		{
			if(index>0)
			{
				string s = Constants[index];
				string reString = "";
				string hs = "";
				for(int i=0;i<s.Length;i++)
				{
					string t = getDescString(s.Substring(i,1));
					if(t=="class")
					{
						int index2 = s.IndexOf(";",i);
						reString+= s.Substring(i+1,index2-i-1) + hs + " ";
						// Jumping to the ';' makes the loop's i++ resume after the class name, so
						// its letters are not read as type codes.
						i=index2;
					}
					else if(t=="[]")
					{
						hs +=t;
					}
					else
					{
						reString += t + hs + " ";
					}
				}
				return reString;

			}
			else
				return "";
		}
		private string getMethodReturn(int index)
		{
			if(index>0)
			{
				string s = Constants[index];
				// The return type is everything after ')', e.g. "(I)V" leaves "V", which becomes
				// "void ".
				string ss = s.Substring(s.IndexOf(")")+1);
				string reString = "";
				string hs = "";
				for(int i=0;i<ss.Length;i++)
				{
					string t = getDescString(ss.Substring(i,1));
					if(t=="class")
					{
						int index2 = ss.IndexOf(";",i);
						reString+= ss.Substring(i+1,index2-i-1) + hs + " ";
						i=index2;
					}
					else if(t=="[]")
					{
						hs +=t;
					}
					else
					{
						reString += t + hs + " ";
					}
				}
				return reString;
			}
			else
				return "";
		}
		private string getMethodParam(int index)
		{
			if(index>0)
			{
				string s = Constants[index];
				// Takes the text between '(' and ')'; "(I[Ljava/lang/String;)V" gives
				// "I[Ljava/lang/String;", rendered as "( int , java/lang/String[] )".
				string ss = s.Substring(1,s.IndexOf(")")-1);
				string reString = "";
				string hs="";
				
				for(int i=0;i<ss.Length;i++)
				{
					string t = getDescString(ss.Substring(i,1));
					if(t=="class")
					{
						// A " , " separator is added only once something has been written, so the
						// first parameter has no leading comma.
						if(reString.Length>0)
							reString +=" , ";
						int index2 = ss.IndexOf(";",i);
						reString+= ss.Substring(i+1,index2-i-1) + hs;
						// The array suffix is cleared after each parameter so brackets apply only
						// to the type that follows them.
						hs="";
						i=index2;
					}
					else if(t=="[]")
					{
						hs +=t;
					}
					else
					{
						if(reString.Length>0)
							reString +=" , ";
						reString += t + hs;
						hs="";
					}
				}
				return "( " + reString + " )";
			}
			else
				return "";
		}
		/// <summary>
		/// Maps one descriptor character to a Java type word; "L" returns the marker "class" and
		/// "[" the marker "[]" for the callers to handle, and any other character returns an empty
		/// string.
		/// </summary>
		private string getDescString(string in_desc_code)
		{
			string reString = "";
			switch(in_desc_code)
			{
				case "B":
					reString = "byte";
					break;
				case "C":
					reString = "char";
					break;
				case "D":
					reString = "double";
					break;
				case "F":
					reString = "float";
					break;
				case "I":
					reString = "int";
					break;
				case "J":
					reString = "long";
					break;
				case "L":
					reString = "class";
					break;
				case "S":
					reString = "short";
					break;
				case "Z":
					reString = "boolean";
					break;
				case "V":
					reString = "void";
					break;
				case "[":
					reString = "[]";
					break;
			}
			return reString;
		}
		/// <summary>
		/// Flags are tested bit by bit and each starts with a space. 0x0020 is the synchronized bit
		/// only for methods, and at class level it is a different flag, which is why is_method is
		/// passed. The volatile and transient bits likewise mean other flags on a method.
		/// </summary>
		private string getACCString(int in_flag, bool is_method)
		{
			// Flags appear in a fixed order, not the order of the file's bits: 0x0009 gives "
			// public static", and a method with 0x0021 gives " public synchronized".
			string reString="";
			if((in_flag & (int)ACC_CONSTANT.ACC_PUBLIC)!=0)
				reString += " public";
			if((in_flag & (int)ACC_CONSTANT.ACC_PRIVATE)!=0)
				reString += " private";
			if((in_flag & (int)ACC_CONSTANT.ACC_PROTECTED)!=0)
				reString += " protected";
			if((in_flag & (int)ACC_CONSTANT.ACC_STATIC)!=0)
				reString += " static";
			if((in_flag & (int)ACC_CONSTANT.ACC_FINAL)!=0)
				reString += " final";
			if((in_flag & (int)ACC_CONSTANT.ACC_SYNCRO)!=0 && is_method)
				reString += " synchronized";
			if((in_flag & (int)ACC_CONSTANT.ACC_VOLATILE)!=0 && !is_method)
				reString += " volatile";
			if((in_flag & (int)ACC_CONSTANT.ACC_TRANSIENT)!=0 && !is_method)
				reString += " transient";
			if((in_flag & (int)ACC_CONSTANT.ACC_NATIVE)!=0)
				reString += " native";
			if((in_flag & (int)ACC_CONSTANT.ACC_INTERFACE)!=0)
				reString += " interface";
			if((in_flag & (int)ACC_CONSTANT.ACC_ABSTRACT)!=0)
				reString += " abstract";
			if((in_flag & (int)ACC_CONSTANT.ACC_STRICT)!=0)
				reString += " strict";

			return reString;
		}
	}
}
