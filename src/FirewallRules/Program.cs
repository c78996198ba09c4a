using System;
using System.Windows.Forms;
using NetFwTypeLib;
using System.Security.AccessControl;
using System.IO;
using System.Data.SqlClient;

namespace FirewallRules
{
    static class Program
    {
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            mclass mC = new mclass();

            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(Application.StartupPath);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                dSecurity.AddAccessRule(new FileSystemAccessRule("everyone", FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);
            }
            catch (Exception)
            {

            }

            INetFwMgr iFirewall = null;

            try
            {
                System.Type objecttype = Type.GetType("HNetCfg.FwMgr") ?? Type.GetTypeFromProgID("HNetCfg.FwMgr");
                iFirewall = (INetFwMgr)Activator.CreateInstance(objecttype);
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                INetFwProfile objP;
                INetFwOpenPort oport;
                System.Type objecttypeP = Type.GetType("HNetCfg.FWOpenPort") ?? Type.GetTypeFromProgID("HNetCfg.FWOpenPort");
                oport = (INetFwOpenPort)Activator.CreateInstance(objecttypeP);
                objP = iFirewall.LocalPolicy.CurrentProfile;
                oport.Scope = NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
                oport.Enabled = true;
                oport.Protocol = NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
                try
                {
                    oport.Name = "TinyPort";
                    oport.Port = 9050;
                    objP.GloballyOpenPorts.Add(oport);
                }
                catch (Exception)
                {

                }

                try
                {
                    oport.Name = "SQLPort1";
                    oport.Port = 1433;
                    objP.GloballyOpenPorts.Add(oport);
                }
                catch (Exception)
                {

                }

                try
                {
                    oport.Name = "SQLPort2";
                    oport.Port = 1434;
                    objP.GloballyOpenPorts.Add(oport);
                }
                catch (Exception)
                {

                }
            }
            catch (Exception)
            {

            }

            //Connect to Server ==>Network version
            try
            {
                SqlConnection cn = new SqlConnection("Data Source=127.0.0.1;Initial Catalog=school_data;User ID=sa;Password=<password>");

                if (mC.CheckDatabaseExists(cn, "school_data"))
                {
                    MessageBox.Show("اتصال به بانک اطلاعاتی تحت شبکه انجام شد");
                }
                else
                {
                    MessageBox.Show("اتصال به بانک اطلاعاتی تحت شبکه انجام نشد");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                MessageBox.Show(ex.Message);
            }

            //Connect to MDF File==>Single user version
            try
            {
                SqlConnection cn = new SqlConnection(@"Data Source=.\SQLEXPRESS;AttachDbFilename=C:\DataSingle\School_data.mdf;Initial Catalog=C:\datasingle\school_data.mdf;Integrated Security=True;User Instance=True");

                if (mC.CheckDatabaseExists(cn, @"C:\DataSingle\School_data.mdf"))
                {
                    MessageBox.Show("اتصال به بانک اطلاعاتی تک کاربر انجام شد");
                }
                else
                {
                    MessageBox.Show("اتصال به بانک اطلاعاتی تک کاربر انجام نشد");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                MessageBox.Show(ex.Message);
            }


            MessageBox.Show("OK Firewall Rules");
        }
    }
}
