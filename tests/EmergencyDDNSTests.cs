using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

/// <summary>002 EmergencyDDNS against the SQL Server stand-in: its one job writes the WAN IP that the server sees into the vendor database.</summary>
public class EmergencyDDNSTests
{
    [Fact]
    public void WritesTheServersWanIpIntoTheCustomerRow()
    {
        StandIns.CreateVendorDatabase();
        StandIns.Sql(StandIns.Vendor, "INSERT INTO Customer(ID,CustomerCode,Name) VALUES(7,N'C0007',N'Test Shop') INSERT INTO MainStatus(EmergencyDDNS) VALUES(1)");

        // 002 reads its settings from the current folder. It has no writer for connection.dat or customercode.dat, and
        // MyClass.CreateFenvoNixServerDataSourceFile writes an empty data source, so the files are written in their formats here:
        // connection.dat as 003's connection editor saves it (one "(local)" row = this PC is the server) ...
        using (var bw = new BinaryWriter(File.Create("connection.dat")))
        {
            bw.Write((byte)0); bw.Write(1); bw.Write(1); bw.Write(0);
            bw.Write(1); bw.Write(@"(local)\SQLEXPRESS"); bw.Write("Store"); bw.Write(""); bw.Write(""); bw.Write(1); bw.Write(1); bw.Write("");
        }
        File.WriteAllText("customercode.dat", "C0007\r\n");
        // ... and sbssvdts.dat, the vendor server's data source (this machine, by instance name: the SQL Browser gives the port)
        using (var bw = new BinaryWriter(File.Create(new EmergencyDDNS.MyClass().m_strFenvoNixServerDataSourceFileName)))
        {
            string ds = @"127.0.0.1\SQLEXPRESS";
            for (int i = 0; i < ds.Length; i++) bw.Write(ds[i] + i * 10);
        }

        // the form's own start: Load reads the files, finds the customer and runs the update (on its own thread: an error shows a message box)
        Exception error = null;
        var t = new Thread(() =>
        {
            try
            {
                using (var form = new EmergencyDDNS.EmergencyDDNS())
                    typeof(EmergencyDDNS.EmergencyDDNS).GetMethod("EmergencyDDNS_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
            }
            catch (Exception e) { error = e; }
        }) { IsBackground = true };
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        Assert.True(t.Join(60000), "EmergencyDDNS showed an error message");
        Assert.Null(error);

        using (var cn = new SqlConnection(StandIns.Vendor))
        {
            cn.Open();
            var cmd = cn.CreateCommand();
            cmd.CommandText = "SELECT RTRIM(ServerWANIP) AS 'ServerWANIP', DATEDIFF(minute, DDNSLastUpdate, GETDATE()) AS 'Age' FROM Customer WHERE ID = 7";
            using (var r = cmd.ExecuteReader())
            {
                Assert.True(r.Read());
                Assert.Equal("127.0.0.1", r.GetString(0));
                Assert.InRange(r.GetInt32(1), 0, 1);
            }
        }
    }
}
