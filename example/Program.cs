/*
 * Builds two script specs whose device lists overlap, asks the native library which devices they
 * test, and prints a runner made with a telemetry object, the combined result key for passed and
 * skipped, each device name and values read back through two optional wrappers.
 */
using System;
using Common;
using reaver;

var scripts = new IScriptSpec_Vector();
scripts.Add(new IScriptSpec(Strings("phone", "tablet")));
scripts.Add(new IScriptSpec(Strings("tablet", "watch")));
IDevice_Vector devices = ReaverDotNet.retrieveDevicesTestedFromScripts(scripts);
var bytes = new VectorUint8();
bytes.Add(7);
Console.WriteLine("runner: " + ReaverDotNet.createReaver(new Telemetry.ITelemetrySwigImpl()));
Console.WriteLine("passed + skipped: " + ReaverDotNet.overallResult(Strings("passed", "skipped")).key());
for (int i = 0; i < devices.Count; i++) Console.WriteLine("device: " + devices[i].name());
Console.WriteLine("optional byte: " + optionalVectorUint8.makeOptional(bytes).get()[0]);
Console.WriteLine("optional version: " + optionalVersion.makeOptional(new reaver.Version("2.1.0")).get().toString());

// Copies each argument into a new native string vector in order; with no arguments the vector is
// empty.
static String_Vector Strings(params string[] items) {
  var v = new String_Vector();
  foreach (string s in items) v.Add(s);
  return v;
}
