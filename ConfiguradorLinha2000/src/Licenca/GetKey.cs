/*
 * Decides whether the program is licensed by reading lic.pil from the startup folder and
 * decrypting it with CriptoAES. ChecarArquivoLicenca treats the decrypted text as a
 * semicolon-separated record and, on a header match, publishes its fields into static fields on
 * SplashForm. ChecarLicenca instead passes the whole decrypted text to isKey, which matches it
 * against this machine's disk volume serial numbers. Both return false when the file is missing.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.IO;
using System.Windows.Forms;
using ConfiguradorLinha2000;
namespace Licenca
{
    public static class GetKey
    {
        public static Boolean ChecarArquivoLicenca() 
        {
            if (File.Exists(Application.StartupPath + @"\lic.pil"))
            {

                try
                {
                    String fullfilename;
                    StreamReader sr = new StreamReader(Application.StartupPath + @"\lic.pil");
                    CriptoAES cr = new CriptoAES();
                    fullfilename = cr.DeCifra(sr.ReadToEnd());
                    sr.Close();

                    // Expects at least five fields: two fixed header fields, then owner, numeric
                    // license type and serial; too few fields or a non-numeric type throws, and
                    // the catch turns that into false.
                    String[] filename = fullfilename.Split(';');
                    if (filename[0] == "VELSARIX VR2000 3.3" && filename[1] == "LICENSE FILE")
                    {
                        SplashForm.tipoDaLicenca = Convert.ToInt32(filename[3]);
                        SplashForm.registeredOwner = filename[2];
                        SplashForm.serialNumber = filename[4];
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public static Boolean ChecarLicenca()
        {

            String keystr = "";
            if (File.Exists(Application.StartupPath + @"\lic.pil"))
            {
                CriptoAES r = new CriptoAES();
                StreamReader sw = new StreamReader(Application.StartupPath + @"\lic.pil");
                keystr = sw.ReadToEnd();
                sw.Close();
                // Unlike ChecarArquivoLicenca, there is no try here, so a failed read or decrypt
                // propagates to the caller instead of returning false.
                keystr = r.DeCifra(keystr);
                if (isKey(keystr))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        public static Boolean isKey(String keyvalue)
        {
            List<String> serial = new List<string>();
            try
            {
                ManagementObjectSearcher query = new
                ManagementObjectSearcher("root\\CIMV2",
                "SELECT * FROM Win32_LogicalDisk");

                // Collects the serial of every logical disk WMI reports, so a key matching any one
                // drive passes.
                foreach (ManagementObject mo in query.Get())
                {
                    serial.Add(Convert.ToString(mo["VolumeSerialNumber"]));
                }

                foreach (String ser in serial)
                {
                    // The comparison is exact and case-sensitive, with no trimming, so the
                    // decrypted text must be the serial alone.
                    if (ser == keyvalue)
                        return true;
                }                
            }
            catch (System.Exception)
            {
            }
            return false;
        }
    
    }

}
