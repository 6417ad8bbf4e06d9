/*
 * Lets the user type a query, wraps it in generated C# source, compiles that in memory against the
 * running Plinq.exe, and times how long the query takes over the file list. The constructor loads
 * the list through SampleQuery. The LINQ/PLINQ dropdown rewrites the query's first line to choose
 * a sequential or parallel source. The processing dropdown chooses how PLINQ results are consumed.
 * Run passes the text to Eval, which shows the elapsed milliseconds in a label.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Reflection;

namespace Plinq
{
    public partial class SampleForm : Form
    {
        /// <summary>
        /// Replaced by the constructor with SampleQuery's list, and passed to the generated
        /// EvalCode as its lstFiles argument.
        /// </summary>
        static List<FileInformation> lstFiles = new List<FileInformation>();

        private string[] arrQueryBaseText;

        SampleQuery query = null;
        public SampleForm()
        {
            InitializeComponent();

            query = new SampleQuery();
            query.InitializeList();

            lstFiles = query.fileList;
            arrQueryBaseText = txtQuery.Lines;
            // Setting index 0 raises SelectedIndexChanged, so the handler already sets the first
            // line to the sequential source and hides the processing panel before the form is
            // shown.
            ddnLinqType.SelectedIndex = 0;
            ddnProcessing.SelectedIndex = 0;
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            Eval(txtQuery.Text );
        }
        public object Eval(string query)
        {
            lblOutPutProcessingTime.Text = "Executing";
            // Requests the 4.0 compiler, which provides the AsParallel, WithMergeOptions and
            // ForAll extensions that the generated code can use.
            CSharpCodeProvider provider = new CSharpCodeProvider(new Dictionary<string, string>() { { "CompilerVersion", "v4.0" } });
            ICodeCompiler ic = provider.CreateCompiler();
            CompilerParameters parms = new CompilerParameters();
            parms.ReferencedAssemblies.Add("System.dll");
            parms.ReferencedAssemblies.Add("System.Xml.dll");
            parms.ReferencedAssemblies.Add("System.Data.dll");
            parms.ReferencedAssemblies.Add("System.Core.dll");
            // Resolved against the working directory, so the generated code can see
            // FileInformation only when Plinq.exe sits there.
            parms.ReferencedAssemblies.Add(Path.GetFullPath(@"Plinq.exe"));
            parms.CompilerOptions = "/t:library";
            parms.GenerateInMemory = true;
            StringBuilder mCode = new StringBuilder("");
            mCode.Append("using System;\n");
            mCode.Append("using System.Collections.Generic;\n");
            mCode.Append("using System.Linq;\n");
            mCode.Append("using System.Threading;\n");
            mCode.Append("using System.Diagnostics;\n");
            mCode.Append("using System.Collections;\n");
            mCode.Append("namespace Plinq{ \n");
            // A separate class compiled into the new assembly, holding only a start-time field and
            // EvalCode, and not the running form.
            mCode.Append("public partial class SampleForm{ \n");
            mCode.Append("DateTime startTime = DateTime.Now;"+"\n");
            mCode.Append("public string EvalCode(IEnumerable<FileInformation> lstFiles){\n");
            mCode.Append("startTime = DateTime.Now;\n");
            // The user's text becomes the right-hand side as typed, and no semicolon is added, so
            // it must end with one. For example, "from p in lstFiles where p.Length > 0 select p;"
            // compiles.
            mCode.Append("var query = "  + query +" \n");
            if (ddnLinqType.SelectedIndex == 0)
            {
                mCode.Append("foreach(var q in query){ Console.WriteLine(q);}\n");
            }
            else
            {
                // Pipeline enumerates with foreach, and results flow as workers produce them. Stop
                // n Get buffers every result before the first one is printed. Inverted uses ForAll
                // to print on worker threads without merging, so output order is not kept. These
                // modes need a parallel query.
                if (ddnProcessing.SelectedIndex == 0)
                {
                    mCode.Append("foreach(var q in query){ Console.WriteLine(q);}\n");
                }
                else if (ddnProcessing.SelectedIndex == 1)
                {
                    mCode.Append("using (var e = query.WithMergeOptions(ParallelMergeOptions.FullyBuffered).GetEnumerator()) { while(e.MoveNext()){Console.WriteLine(e.Current);}}\n");
                }
                else
                {
                    mCode.Append("query.ForAll(q=> Console.WriteLine(q));\n");
                }
            }
            // The elapsed time covers both running the query and writing each result to the
            // console.
            mCode.Append("return  DateTime.Now.Subtract(startTime).TotalMilliseconds.ToString();\n");
               mCode.Append("} \n");
            mCode.Append("} \n");
            mCode.Append("}\n");
           

            CompilerResults r = ic.CompileAssemblyFromSource(parms, mCode.ToString());

            // Only the first compiler error is shown, and the label keeps reading "Executing".
            if (r.Errors.Count > 0)
            {
                MessageBox.Show("ERROR: " + r.Errors[0].ErrorText, "Error evaluating cs code", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            else
            {
                object o;
                try
                {
                    Assembly a = r.CompiledAssembly;
                    object obj = a.CreateInstance("Plinq.SampleForm");

                    Type t = obj.GetType();
                    MethodInfo mi = t.GetMethod("EvalCode");

                
                    // EvalCode returns its time as a string, and that string becomes Eval's
                    // result.
                    o = mi.Invoke(obj, new object[] { lstFiles }) as string;
                  lblOutPutProcessingTime.Text = "Query execution time is  " + o + " millisecs ";

                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return o;
            }
        }

        private void ddnLinqType_SelectedIndexChanged(object sender, EventArgs e)
        {
            arrQueryBaseText = txtQuery.Lines;
            // An empty box gives zero lines, so a one-element array is made and index 0 can be
            // assigned.
            if (arrQueryBaseText.Length == 0)
                arrQueryBaseText = new string[1];
            if (ddnLinqType.SelectedIndex == 1)
            {
                panel1.Visible = true;
                // Only the first line is replaced, and the rest of the query is kept.
                arrQueryBaseText[0] = "from p in lstFiles.AsParallel() // please dont change the datasource";
                txtQuery.Lines = arrQueryBaseText;

            }
            else
            {
                panel1.Visible = false;
                arrQueryBaseText[0] = "from p in lstFiles // please dont change the datasource";
                txtQuery.Lines = arrQueryBaseText;

            }
        }


        private void txtQuery_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
