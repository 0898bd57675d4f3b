// Creates SDK objects through their factories and passes text in and out through UString.
// Here it runs against the engine's stand-in: LD_LIBRARY_PATH=stubs/djinee/build dotnet run --project examples/sdk
using BradaTo.SDK;

var material = Material.Factory.Get();
material.SetName("Beton C30/37 – Grüße");
Console.WriteLine($"material name: {material.GetName()}");

var names = Array_UString.Factory.Get();
names.Add("Achse 1");
names.Add("Gradiente 1");
Console.WriteLine($"{names.Size()} names: {string.Join(", ", names)}");
