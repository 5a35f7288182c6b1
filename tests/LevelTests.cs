/*
 * Builds the level with Load, then drives it with Engine.Frame and Touch, and checks the scripts
 * only by visible effects: renderer state, parenting, camera direction, canvas visibility and
 * agent destination.
 */
using UnityEngine;
using Xunit;
using static Level;

public class LevelTests {
	[Fact] public void CamTrigShowsBuildings() {
		// The same expectations must hold whether or not the cargo was lifted.
		foreach (var lift in new[] { false, true }) {
			Load("0");
			var car = Get<Transform>("Car");
			car.position = new Vector3(0, 0, 5);
			Engine.Frame(1);
			Assert.False(Get<MeshRenderer>("Building1").enabled);
			car.position = new Vector3(0, 0, -5);
			if (lift) Touch(Get<LifterC>("Cargo"), "Car");
			Engine.Frame(1);
			Assert.True(Get<MeshRenderer>("Building1").enabled);
		}
	}
	[Fact] public void LifterCLiftsForTheCarOnly() {
		Load("0");
		Engine.Frame(1);
		var cargo = Get<LifterC>("Cargo");
		Touch(cargo, "Way0");
		Assert.Null(cargo.transform.parent);
		Touch(cargo, "Car");
		Assert.Equal(Get<Transform>("Helicopter"), cargo.transform.parent);
		Assert.False(cargo.GetComponent<BoxCollider>().isTrigger || cargo.GetComponent<ParticleSystem>().loop);
		// Time goes from 1 s to 5 s here and 6 s next, so the canvas must show by 5 s and hide by
		// 6 s.
		Engine.Frame(4);
		Assert.True(cargo.canvasLift.activeSelf);
		Engine.Frame(1);
		Assert.False(cargo.canvasLift.activeSelf);
	}
	[Fact] public void LookAtFacesTargetThenEndTarget() {
		Load("1");
		var cam = Get<Transform>("Camera");
		Engine.Frame(1);
		// From the camera at the origin, Building1 at (10,0,10) gives forward.x ≈ 0.707, above the
		// bound, while Building0 at (0,0,10) gives 0.
		Assert.True(cam.forward.x > .7f);
		Touch(Get<LifterC>("Cargo"), "Car");
		Engine.Frame(1);
		Assert.True(cam.forward.x < -.7f);
		Assert.Throws<System.FormatException>(() => Load("x"));
	}
	[Fact] public void PoliceWalksTheWaypoints() {
		Load("0");
		Engine.Frame(1);
		var police = Get<Police>("Police");
		Assert.Equal("Walk", police.anim.clip);
		Touch(police, "Car");
		// Every touch is of Way0, yet the destination must step through all five waypoints and
		// wrap back to the first at i = 5.
		for (int i = 0; i < 6; i++, Touch(police, "Way0"))
			Assert.Equal(police.agentWayC[i % 5].position, Get<UnityEngine.AI.NavMeshAgent>("Police").destination);
	}
}
