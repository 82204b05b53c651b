/*
 * Shows a window listing the command-line parameter count and, when exactly one parameter is
 * given, application paths, names and every environment variable. The constructor fills the list
 * box and then writes its lines twice: to the file named by the parameter and to _EnvData.txt
 * under the startup folder. Each copy is written to a temporary file that is renamed at the end.
 * The Load handler closes the form as soon as it loads, and a failed save shows only in the
 * process exit code.
 */
using System;
using Elrevia.Delphi.System;
using SysUtils = Elrevia.Vcl.SysUtils.Unit;
using Windows = Elrevia.Vcl.Windows.Unit;
using SystemHelper = Elrevia.Delphi.System.Unit;
namespace WinForm
{
 public class TWinForm : System.Windows.Forms.Form
 {
  private System.ComponentModel.Container Components;

  private System.Windows.Forms.ListBox ListBox1;
  private System.Windows.Forms.Button Button1;

  private void InitializeComponent()
  {
   this.ListBox1 = new System.Windows.Forms.ListBox();
   this.Button1 = new System.Windows.Forms.Button();
   this.SuspendLayout();
   // 
   // ListBox1
   // 
   this.ListBox1.Location = new System.Drawing.Point(8, 16);
   this.ListBox1.Name = "ListBox1";
   this.ListBox1.Size = new System.Drawing.Size(568, 615);
   this.ListBox1.TabIndex = 0;
   // 
   // Button1
   // 
   this.Button1.Location = new System.Drawing.Point(240, 640);
   this.Button1.Name = "Button1";
   this.Button1.Size = new System.Drawing.Size(104, 32);
   this.Button1.TabIndex = 1;
   this.Button1.Text = "Button1";
   // 
   // TWinForm
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.ClientSize = new System.Drawing.Size(600, 681);
   this.Controls.Add(this.Button1);
   this.Controls.Add(this.ListBox1);
   this.Name = "TWinForm";
   this.Text = "WinForm";
   this.Resize += new System.EventHandler(this.TWinForm_Resize);
   this.Load += new System.EventHandler(this.TWinForm_Load);
   this.VisibleChanged += new System.EventHandler(this.TWinForm_VisibleChanged);
   this.Activated += new System.EventHandler(this.TWinForm_Activated);
   this.Enter += new System.EventHandler(this.TWinForm_Enter);
   this.ResumeLayout(false);

  }

  private void TWinForm_Resize(object sender, System.EventArgs e)
  {
  }

  private void TWinForm_Activated(object sender, System.EventArgs e)
  {
  }

  private void TWinForm_Enter(object sender, System.EventArgs e)
  {
  }

  private void TWinForm_VisibleChanged(object sender, System.EventArgs e)
  {
  }

  private void TWinForm_Load(object sender, System.EventArgs e)
  {
   Close();
  }

  protected override void Dispose(bool Disposing)
  {
   if (Disposing && Components != null) Components.Dispose();
   base.Dispose(Disposing);
  }

  public TWinForm()
  {
   InitializeComponent();
   // GlobalFiles is a value-type local whose only field set here is gPrgPath, the startup folder
   // with a trailing backslash. It is passed by ref to the second save.
   TGlobalCPPFiles GlobalFiles;
   GlobalFiles.gPrgPath = System.Windows.Forms.Application.StartupPath + @"\";
   string CurrentDir = SysUtils.GetCurrentDir() + @"\";
   ListBox1.Items.Add("ParamCount=" + SysUtils.IntToStr(SystemHelper.ParamCount()));
   // With no parameters, or with two or more, only the ParamCount line is listed and nothing is
   // saved.
   if (SystemHelper.ParamCount() == 1)
   {
    ListBox1.Items.Add("ParamStr[ParamCount]=" + SystemHelper.ParamStr(SystemHelper.ParamCount()));
    String EnvTextName = SystemHelper.ParamStr(SystemHelper.ParamCount());
    ListBox1.Items.Add("gPrgPath=" + GlobalFiles.gPrgPath);
    ListBox1.Items.Add("vPrgPath=" + CurrentDir);
    ListBox1.Items.Add("get_CommonAppDataPath=" + System.Windows.Forms.Application.CommonAppDataPath);
    ListBox1.Items.Add("get_CompanyName=" + System.Windows.Forms.Application.CompanyName);
    ListBox1.Items.Add("get_ExecutablePath=" + System.Windows.Forms.Application.ExecutablePath);
    ListBox1.Items.Add("get_LocalUserAppDataPath=" + System.Windows.Forms.Application.LocalUserAppDataPath);
    ListBox1.Items.Add("get_ProductName=" + System.Windows.Forms.Application.ProductName);
    ListBox1.Items.Add("get_ProductVersion=" + System.Windows.Forms.Application.ProductVersion);
    ListBox1.Items.Add("get_SafeTopLevelCaptionFormat=" + System.Windows.Forms.Application.SafeTopLevelCaptionFormat);
    ListBox1.Items.Add("get_StartupPath=" + System.Windows.Forms.Application.StartupPath);
    ListBox1.Items.Add("get_UserAppDataPath=" + System.Windows.Forms.Application.UserAppDataPath);
    System.Collections.IDictionaryEnumerator EnumValue = System.Environment.GetEnvironmentVariables().GetEnumerator();
    while (EnumValue.MoveNext())
     ListBox1.Items.Add(EnumValue.Key.ToString() + "=" + EnumValue.Value.ToString());
    // Saving happens in the constructor, so it finishes before Load closes the form.
    // A failed save ends the program with exit code 1.
    if (!SaveENVData(this, ref EnvTextName)) System.Environment.ExitCode = 1;
    if (!SaveENVData(this, ref GlobalFiles)) System.Environment.ExitCode = 1;
   }
  }

  /// <summary>
  /// Writes every list box line to EnvTextName and returns false on any failure. The target and
  /// EnvTextName plus .tmp are both deleted first, and if either deletion fails nothing is written.
  /// Each line is the item index, two spaces and the item text, so item 0 gives "0  ParamCount=1".
  /// IOResult is read after each file call, so a failed line marks the result false but the
  /// remaining lines are still attempted.
  /// </summary>
  private static bool SaveENVData(TWinForm Self, ref string EnvTextName)
  {
   bool Result = true;
   int i, LastIndex;
   Text EnvTextFile = null;
   string EnvTextTempName = EnvTextName + ".tmp";
   // A zero from DeleteFile marks a file that exists but could not be removed.
   if (SysUtils.FileExists(EnvTextName) && Windows.DeleteFile(EnvTextName) == 0) Result = false;
   if (SysUtils.FileExists(EnvTextTempName) && Windows.DeleteFile(EnvTextTempName) == 0) Result = false;
   if (Result)
   {
    SystemHelper.AssignFile(ref EnvTextFile, EnvTextTempName);
    SystemHelper.Rewrite(EnvTextFile);
    if (SystemHelper.IOResult() != 0) Result = false;
    else
    {
     LastIndex = Self.ListBox1.Items.Count - 1;
     for (i = 0; i <= LastIndex; i += 1)
     {
      EnvTextFile.WriteWideString(SysUtils.IntToStr(i) + "  " + Self.ListBox1.Items[i].ToString(), 0).WriteLn();
      if (SystemHelper.IOResult() != 0) Result = false;
     }
     // The temporary file is always closed, and only takes the final name after every line is
     // written and the file is closed.
     SystemHelper.CloseFile(EnvTextFile);
     if (SystemHelper.IOResult() != 0) Result = false;
     else if (Result && SysUtils.RenameFile(EnvTextTempName, EnvTextName) == false) Result = false;
    }
   }
   return Result;
  }
     [System.Runtime.InteropServices.ComVisible(false)]
     [CLSCompliantAttribute(false)]
     public class TWinFormMeta : Elrevia.Delphi.System.TMetaClass
     {
                    /// <summary>
                    /// CreateInstance runs the full constructor, so with exactly one parameter it
                    /// also writes both files.
                    /// </summary>
                    public static TWinFormMeta Instance = new TWinFormMeta();

       public TWinFormMeta() 
       {
     FInstanceTypeHandle = typeof(TWinForm).TypeHandle;
       }

       public virtual object CreateInstance()
       {
     return new TWinForm();
       }
   }
  /// <summary>
  /// Writes the same lines to _EnvData.txt in gPrgPath through _EnvData.tmp, using a StreamWriter
  /// instead of the Text routines. The returned flag depends only on the two deletions, and errors
  /// while writing come out as exceptions from the stream.
  /// </summary>
  private static bool SaveENVData(TWinForm Self, ref TGlobalCPPFiles GlobalFiles)
  {
   int i, LastIndex;
   bool Result = true;
   // With a startup folder D, gPrgPath is D plus a backslash, giving D\_EnvData.txt and
   // D\_EnvData.tmp.
   string EnvPath = GlobalFiles.gPrgPath + "_EnvData.txt";
   string EnvTextTempName = GlobalFiles.gPrgPath + "_EnvData.tmp";
   if (SysUtils.FileExists(EnvPath) && Windows.DeleteFile(EnvPath) == 0) Result = false;
   if (SysUtils.FileExists(EnvTextTempName) && Windows.DeleteFile(EnvTextTempName) == 0) Result = false;
   if (Result)
   {
    System.IO.StreamWriter EnvTextFile = new System.IO.FileInfo(EnvTextTempName).CreateText();
    LastIndex = Self.ListBox1.Items.Count - 1;
    for (i = 0; i <= LastIndex; i += 1)
    {
     EnvTextFile.Write(SysUtils.IntToStr(i) + "  " + Self.ListBox1.Items[i].ToString());
     EnvTextFile.Write(System.Environment.NewLine);
    }
    EnvTextFile.Flush();
    EnvTextFile.Close();
    SysUtils.RenameFile(EnvTextTempName, EnvPath);
   }
   return Result;
  }
 }
}
