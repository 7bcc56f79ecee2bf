//	Does the engine's part: builds a vehicle from the arguments, adds RCC_CameraConfig and a camera, prints the results.
using System;
using System.Linq;
using UnityEngine;

var vehicle = new GameObject();
// Only arguments holding a colon describe parts, so "trail:0,0,1,2,2,2" splits into the kind and
// six numbers.
foreach (var part in args.Where(a => a.Contains(':')).Select(a => a.Split(':', ','))) {
	var v = Array.ConvertAll(part[1..], float.Parse);
	var child = new GameObject();
	child.transform.SetParent(vehicle.transform);
	// Kinds other than trail and particle get a plain Renderer.
	var renderer = part[0] == "trail" ? child.AddComponent<TrailRenderer>() : part[0] == "particle" ? child.AddComponent<ParticleSystemRenderer>() : child.AddComponent<Renderer>();
	// The first three numbers are the box's center and the next three its size, so fewer than six
	// throws.
	renderer.bounds = new Bounds(new Vector3(v[0], v[1], v[2]), new Vector3(v[3], v[4], v[5]));
}
var config = vehicle.AddComponent<RCC_CameraConfig>();
var camera = args.Contains("--no-camera") ? null : new GameObject().AddComponent<RCC_Camera>();
config.SetCameraSettings();
Console.WriteLine($"extent {RCC_CameraConfig.MaxBoundsExtent(vehicle.transform)} distance {config.distance} height {config.height}");
// With --no-camera the camera is null and tests false, so this prints camera none.
Console.WriteLine(camera ? $"camera {camera.TPSDistance} {camera.TPSHeight}" : "camera none");
