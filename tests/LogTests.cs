/*
 * Tests logging by capturing everything written to the console, which the editor logger reaches
 * through the engine's Debug. Covers argument formatting, the threshold, an exception after the
 * message, silence when no platform logger resolves, and the platform lookup.
 */
using System;
using System.IO;
using System.Runtime.Loader;
using RalneVan;
using RalneVan.Impl;
using UnityEngine;
using Xunit;

// Log, MessageQueue and the engine's stand-in hold static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LogTests
{
    /// <summary>
    /// Console.Out is restored in finally, so a throwing action doesn't leave later tests
    /// redirected.
    /// </summary>
    internal static string Capture(Action action)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void DebugLineWithArgumentsComesOutFormatted()
    {
        Assert.EndsWith("loaded 3 of 4 files" + Environment.NewLine, Capture(() => Log.D("loaded {0} of {1} {2}", 3, 4, "files")));
    }

    [Fact]
    public void ThresholdDropsLinesBelowIt()
    {
        try
        {
            Log.Threshold = LogLevel.Warn;
            var output = Capture(() =>
            {
                Log.D("dropped");
                Log.W("kept");
            });
            Assert.Equal("Warning: kept" + Environment.NewLine, output);
        }
        finally
        {
            // The threshold is static, so it is reset here to keep later tests from being
            // silenced.
            Log.Threshold = LogLevel.Verbose;
        }
    }

    [Fact]
    public void ErrorWithExceptionWritesMessageThenException()
    {
        var ex = new InvalidOperationException("boom");
        // The exception comes before the format arguments, yet 7 still fills {0}; the exception's
        // text follows the message on a new line.
        Assert.EndsWith("Error: request 7 failed" + Environment.NewLine + ex + Environment.NewLine, Capture(() => Log.E("request {0} failed", ex, 7)));
    }

    [Fact]
    public void WithoutPlatformLoggerLogCallsDoNothing()
    {
        // Log resolves its logger once, so a fresh copy of the SDK runs on a platform with no assembly.
        var context = new AssemblyLoadContext("no platform logger", true);
        var engine = context.LoadFromAssemblyPath(typeof(Application).Assembly.Location);
        var sdk = context.LoadFromAssemblyPath(typeof(Log).Assembly.Location);
        // Reflection sets the platform only in this freshly loaded engine copy; with Android no
        // platform assembly is found, so the logger can't be resolved.
        engine.GetType("UnityEngine.Application").GetProperty("platform").SetValue(null, (int) RuntimePlatform.Android);
        var log = sdk.GetType("RalneVan.Log");
        try
        {
            // Only the resolve error comes out; the D and E calls themselves write nothing.
            Assert.EndsWith("Error: Can't resolve logger type" + Environment.NewLine, Capture(() =>
            {
                log.GetProperty("Threshold").SetValue(null, (int) LogLevel.Verbose);
                log.GetMethod("D").Invoke(null, new object[] { "dropped", new object[0] });
                log.GetMethod("E", new[] { typeof(string), typeof(object[]) }).Invoke(null, new object[] { "dropped", new object[0] });
            }));
        }
        finally
        {
            // Unload works because the context was made collectible by the true argument.
            context.Unload();
        }
    }

    [Fact]
    public void PlatformResolvesEditorAssemblyAndNothingForAnUnloadedOne()
    {
        Assert.Same(typeof(Log).Assembly, Platform.ResolveAssemblyForPlatform(RuntimePlatform.LinuxEditor));
        Assert.Equal(typeof(EditorLogger), Platform.ResolveClassForPlatform<ILogger>(RuntimePlatform.LinuxEditor));
        Assert.Null(Platform.ResolveClassForPlatform<ILogger>(RuntimePlatform.Android));
    }
}
