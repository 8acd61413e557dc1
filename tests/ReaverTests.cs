/*
 * xUnit tests that drive the native library through the proxies: creating runners, combining
 * results by severity, collecting tested devices, optional wrappers and filter overrides. Failures
 * are expected to surface as ApplicationException or ArgumentNullException.
 */
using System;
using Common;
using reaver;
using Xunit;

public class ReaverTests {
  static String_Vector Strings(params string[] items) {
    var v = new String_Vector();
    foreach (string s in items) v.Add(s);
    return v;
  }

  [Fact]
  public void CreateReaverReturnsRunner() {
    Assert.NotNull(ReaverDotNet.createReaver());
    Assert.NotNull(ReaverDotNet.createReaver(new Telemetry.ITelemetrySwigImpl()));
    // A null telemetry is expected to be accepted and still yield a runner.
    Assert.NotNull(ReaverDotNet.createReaver(null));
  }

  [Fact]
  public void OverallResultIsTheMostSevere() {
    // Of passed, failed and skipped the expected result is failed; an empty key list is expected
    // to give passed.
    Assert.Equal("failed", ReaverDotNet.overallResult(Strings("passed", "failed", "skipped")).key());
    Assert.Equal("passed", ReaverDotNet.overallResult(Strings()).key());
    var results = new ITestResult_Vector();
    results.Add(ReaverDotNet.overallResult(Strings("passed")));
    results.Add(ReaverDotNet.overallResult(Strings("skipped")));
    // The overload taking result objects follows the same rule: passed with skipped gives skipped.
    Assert.Equal("skipped", ReaverDotNet.overallResult(results).key());
    // An unknown key is expected to raise an ApplicationException whose message names the key.
    Assert.Contains("flaky", Assert.Throws<ApplicationException>(() => ReaverDotNet.overallResult(Strings("flaky"))).Message);
  }

  [Fact]
  public void DevicesTestedComeOnceInOrder() {
    var scripts = new IScriptSpec_Vector();
    scripts.Add(new IScriptSpec(Strings("phone", "tablet")));
    scripts.Add(new IScriptSpec(Strings("tablet", "watch")));
    IDevice_Vector d = ReaverDotNet.retrieveDevicesTestedFromScripts(scripts);
    // tablet appears in both specs but is expected once, in order of first appearance: three
    // names, phone, tablet, watch.
    Assert.Equal("3: phone tablet watch", $"{d.Count}: {d[0].name()} {d[1].name()} {d[2].name()}");
    Assert.Throws<ArgumentNullException>(() => ReaverDotNet.retrieveDevicesTestedFromScripts(null));
  }

  [Fact]
  public void OptionalVectorUint8HoldsACopy() {
    var bytes = new VectorUint8();
    for (byte b = 1; b <= 3; b++) bytes.Add(b);
    var present = optionalVectorUint8.makeOptional(bytes);
    // Adding 4 after makeOptional must not change the stored value, so the expected bytes stay 1,
    // 2, 3.
    bytes.Add(4);
    VectorUint8 got = present.get();
    Assert.True(present.isPresent());
    Assert.Equal("3: 1 2 3", $"{got.Count}: {got[0]} {got[1]} {got[2]}");
    // An empty optional still returns a vector, with Count 0, and neither none nor a
    // default-constructed optional is present.
    Assert.Equal(0, optionalVectorUint8.none().get().Count);
    Assert.False(optionalVectorUint8.none().isPresent() || new optionalVectorUint8().isPresent());
    Assert.Throws<ArgumentNullException>(() => optionalVectorUint8.makeOptional(null));
  }

  [Fact]
  public void OptionalVersionHoldsAVersion() {
    var present = optionalVersion.makeOptional(new reaver.Version("2.1.0"));
    Assert.True(present.isPresent());
    Assert.Equal("2.1.0", present.get().toString());
    Assert.False(optionalVersion.none().isPresent() || new optionalVersion().isPresent());
    Assert.Throws<ArgumentNullException>(() => optionalVersion.makeOptional(null));
  }

  /// <summary>
  /// Only path is overridden; nativePath calls base.path(), and the test expects the override's
  /// value back from it.
  /// </summary>
  class HomeFilter : ISnapshotFilter {
    public override string path() => "/snapshots/home";
    public string nativePath() => base.path();
  }

  [Fact]
  public void SnapshotFilterCallsOverridesOnly() {
    var filter = new HomeFilter();
    Assert.Equal("/snapshots/home", filter.nativePath());
    // basename has no override, and calling it, or path on a plain ISnapshotFilter, is expected to
    // throw ApplicationException.
    Assert.Throws<ApplicationException>(() => filter.basename());
    Assert.Throws<ApplicationException>(() => new ISnapshotFilter().path());
  }
}
