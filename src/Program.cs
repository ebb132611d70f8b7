/*
 * With exactly two arguments, runs either the VolCTe form for the given user code or the
 * DescargaLojaPRILALIO form in the given mode. Any other arguments end Main without showing a
 * form.
 */
using System;
using System.Windows.Forms;

namespace telrebex.coletor.cehoneywell
{
    static class Program
    {
        // Coletor.exe VolCTe <login> | Coletor.exe DescargaLojaPRILALIO <1|0>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "VolCTe")
            {
                VolCTe volCTe = new VolCTe();
                volCTe.setCdUsuario(args[1]);
                Application.Run(volCTe);
            }
            else if (args.Length == 2 && args[0] == "DescargaLojaPRILALIO")
            {
                DescargaLojaPRILALIO descarga = new DescargaLojaPRILALIO();
                // Convert.ToInt32 throws FormatException on a non-numeric mode, before any form
                // opens.
                descarga.setModo(Convert.ToInt32(args[1]));
                Application.Run(descarga);
            }
        }
    }
}
