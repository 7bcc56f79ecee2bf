using UnityEngine;
using Xunit;

//	One class: its tests run one at a time over the stand-in's one scene.
public class RCC_CameraConfigTests {

	//	Adds a child with a T renderer, a cube of the given size at z; returns the vehicle.
	static GameObject Child<T> (GameObject vehicle, float z, float size) where T : Renderer, new() {
		var child = new GameObject();
		child.transform.SetParent(vehicle.transform);
		child.AddComponent<T>().bounds = new Bounds(new Vector3(0, 0, z), new Vector3(size, size, size));
		return vehicle;
	}

	[Fact]
	public void AwakeSizesCameraAndRestoresRotation () {
		var vehicle = Child<Renderer>(new GameObject(), 0, 5);
		vehicle.transform.rotation = new Quaternion { y = 1 };
		var config = vehicle.AddComponent<RCC_CameraConfig>();
		Assert.Equal(3, config.distance, 4);
		Assert.Equal(1.25, config.height, 4);
		Assert.Equal(1, vehicle.transform.rotation.y);
		Assert.Equal(1, new GameObject().AddComponent<RCC_CameraConfig>().height);
	}

	[Fact]
	public void SetCameraSettingsCopiesOntoCamera () {
		var config = Child<Renderer>(new GameObject(), 0, 5).AddComponent<RCC_CameraConfig>();
		config.SetCameraSettings();
		var camera = new GameObject().AddComponent<RCC_Camera>();
		config.SetCameraSettings();
		Assert.Equal(config.distance, camera.TPSDistance);
		Assert.Equal(config.height, camera.TPSHeight);
	}

	[Fact]
	public void MaxBoundsExtentUnitesMeshesOnly () {
		var vehicle = Child<Renderer>(new GameObject(), 10, 2);
		Child<Renderer>(vehicle, 14, 2);
		Child<TrailRenderer>(vehicle, 0, 100);
		Child<ParticleSystemRenderer>(vehicle, 0, 100);
		Assert.Equal(3, RCC_CameraConfig.MaxBoundsExtent(vehicle.transform));
	}

}
