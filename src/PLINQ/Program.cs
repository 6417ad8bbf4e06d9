/*
 * Shows SampleForm as a modal dialog and rethrows anything it raises, then in every case waits for
 * a console line before exiting.
 */
using System;


namespace Plinq
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                SampleForm frmSample = new SampleForm();
                frmSample.ShowDialog();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Console.ReadLine();
            }
        }
    }
}
