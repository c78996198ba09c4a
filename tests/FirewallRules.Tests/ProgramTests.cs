using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FirewallRules.Tests
{
    public class ProgramTests
    {
        static ProgramTests()
        {
            new System.Threading.Thread(new SqlServer.Server(new[] { "school_data" }).Run) { IsBackground = true }.Start();
        }

        [Fact]
        public void MainOpensThePortsAndShowsItsMessages()
        {
            Assembly program = typeof(mclass).Assembly;
            FieldInfo text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            List<string> messages = new List<string>();
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(text.DeclaringType.IsInstanceOfType).ToList())
                {
                    messages.Add((string)text.GetValue(form));
                    form.Close();
                }
            };
            closer.Start();

            program.EntryPoint.Invoke(null, null);
            closer.Stop();

            IEnumerable ports = (IEnumerable)program.GetType("HNetCfg.FWOpenPorts").GetField("Ports").GetValue(null);
            string[] members = { "Name", "Port", "Protocol", "Scope", "Enabled" };
            Assert.Equal(new[] { "TinyPort 9050", "SQLPort1 1433", "SQLPort2 1434" }.Select(port => port + " NET_FW_IP_PROTOCOL_TCP NET_FW_SCOPE_ALL True"),
                ports.Cast<object>().Select(port => string.Join(" ", members.Select(member => port.GetType().GetProperty(member).GetValue(port)))));
            Assert.Equal("اتصال به بانک اطلاعاتی تحت شبکه انجام شد", messages.First());
            Assert.Equal("OK Firewall Rules", messages.Last());
        }

        [Fact]
        public void CheckDatabaseExistsIsFalseForADatabaseTheServerLacks()
        {
            SqlConnection cn = new SqlConnection("Data Source=127.0.0.1;User ID=sa;Password=<password>");
            Assert.False(new mclass().CheckDatabaseExists(cn, "other_data"));
        }
    }
}
