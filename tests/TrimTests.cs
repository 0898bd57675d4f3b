/*
 * Runs TrimThread against a TrimService on a free loopback port and checks the statuses it reports
 * and what the service received. ThreadRun is private, so Run calls it by reflection every 10 ms
 * until it returns false, and the test fails if that takes over 30 seconds.
 */
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using BradaTo.Controls;
using BradaTo.Framework;
using BradaTo.SDK;
using Xunit;

namespace BradaTo.Tests;

public class TrimTests
{
    // Runs TrimThread's loop as Thread does; Thread.Open can't run here (its loop's handler loads WPF's MessageBox).
    static List<string> Run(string basePath, out Trim.TrimService service)
    {
        // Binding port 0 lets the system choose a free port, which is released at once for the
        // service.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        service = new Trim.TrimService(port);
        Environment.SetEnvironmentVariable("TRIM_BASE_ADDRESS", $"http://127.0.0.1:{port}/{basePath}");
        VMBase.SetVMThread(new ProgramTests.NowThread());
        var statuses = new List<string>();
        var route = RoutePas.Factory.Get(SDK.Guid.CreateNew(), PointD3.Factory.Get(0, 0, 0), PointD3.Factory.Get(50, 50, 5), PointD3.Factory.Get(110, 0, 0));
        var thread = TrimThread.Factory.Get(route, statuses.Add);
        var run = typeof(BradaTo.Framework.Thread).GetMethod("ThreadRun", BindingFlags.Instance | BindingFlags.NonPublic);
        Assert.True(Task.Run(() => { while ((bool)run.Invoke(thread, null)) System.Threading.Thread.Sleep(10); }).Wait(30000));
        return statuses;
    }

    [Fact]
    public void OptimizationRunsToCompleted()
    {
        var statuses = Run("", out var service);
        using (service)
        {
            Assert.Equal(new[] { "Create Excel file", "send 'SetTrailElements'", "Send StartOptimization", "Optimization started...", "completed" }, statuses);
            // Rows[0] is the uploaded sheet's header row.
            Assert.Equal(new[] { "ID", "Achse", "StartY", "StartX", "StartRichtungsWinkel", "StartStation", "EndStation", "StartKruemmung", "EndKruemmung", "ElementTyp", "Vorgänger", "Nachfolger" }, service.Rows[0]);
        }
    }

    [Fact]
    public void NotOkAnswerStopsThread()
    {
        // With "trim-api/" in front, every path misses the service's routes and gets 404.
        var statuses = Run("trim-api/", out var service);
        using (service)
        {
            Assert.Equal("send 'SetTrailElements'", statuses.Last());
            // No upload was parsed, so Rows is still null.
            Assert.Null(service.Rows);
        }
    }
}
