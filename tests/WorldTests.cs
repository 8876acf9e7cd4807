/*
 * Opens level scenes and checks their world: a delivery stop's customers, animations and coin
 * reward, anti-roll forces on the tricycle body, turning props, the screen overlay, and gizmos for
 * track markers and view points. Results are read from UnityHost.Log, UnityHost.Drawn, transforms
 * and Rigidbody forces.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>What is in a level's world: delivery stops, the anti-roll bar, props, the overlay and
/// the editor's gizmos.</summary>
public class WorldTests
{
	static Deliver OpenStop()
	{
		Play.Open("Level5");
		// One frame runs Start, which picks and shows the customer.
		UnityHost.Frame();
		return Play.Get<Deliver>("Stop1");
	}

	[Fact]
	public void StopShowsOneCustomerWhoCallsAndTurnsToANearPlayerThenThanksOncePaysAndGoes()
	{
		Deliver stop = OpenStop();
		Assert.Single(stop.Customers, c => c.activeSelf);
		string customer = stop.Customer.name;
		Assert.Equal(1, Play.Count("animation: " + customer + " Call"));
		Assert.DoesNotContain(UnityHost.Log, l => l.StartsWith("animation: Stop2"));
		Vector3 facing = stop.Customer.transform.rotation * Vector3.forward;
		// The customer faces the player along (-2, 0, -15) normalized; 15.1327 is the square root
		// of 4 + 225.
		Assert.Equal(-2f / 15.1327f, facing.x, 3);
		Assert.Equal(-15f / 15.1327f, facing.z, 3);
		stop.Delivered = true;
		UnityHost.Run(0.5f);
		Assert.Equal(1, Play.Count("animation: " + customer + " Appreciate"));
		Assert.Empty(UnityHost.SceneObjects.Where(o => o.name == "CoinPart(Clone)"));
		// Between 0.5 and 0.7 s one coin spawns with one COINS sound and the stop is deactivated;
		// by 1.2 s the coin is gone.
		UnityHost.Run(0.2f);
		Assert.Single(UnityHost.SceneObjects, o => o.name == "CoinPart(Clone)");
		Assert.Equal(1, Play.Count("sound: COINS"));
		Assert.False(stop.gameObject.activeSelf);
		UnityHost.Run(0.5f);
		Assert.Empty(UnityHost.SceneObjects.Where(o => o.name == "CoinPart(Clone)"));
		Assert.Equal(1, Play.Count("sound: COINS"));
	}

	[Fact]
	public void StopPlaysCycleHitAndRejectAndThanksOnlyAfterCycleHitEnds()
	{
		Deliver stop = OpenStop();
		stop.Reject();
		Assert.Equal(1, Play.Count("animation: " + stop.Customer.name + " Reject"));
		stop.CycleHit();
		Assert.Equal(1, Play.Count("animation: " + stop.Customer.name + " CycleHit"));
		stop.Delivered = true;
		// CycleHit holds back the thanks: none by 1 s after delivery, one by 1.3 s.
		UnityHost.Run(1f);
		Assert.Equal(0, Play.Count("animation: " + stop.Customer.name + " Appreciate"));
		UnityHost.Run(0.3f);
		Assert.Equal(1, Play.Count("animation: " + stop.Customer.name + " Appreciate"));
	}

	[Fact]
	public void StopPicksOnlyTheFirstOrSecondCustomer()
	{
		int[] picked = new int[3];
		for (int run = 0; run < 40; run++)
		{
			Play.Open("Level5");
			Deliver stop = Play.Get<Deliver>("Stop1");
			GameObject third = new GameObject("Stop1_Customer3");
			// The third customer is added before Start; over 40 runs it is never picked, and both
			// others must appear.
			stop.Customers = stop.Customers.Concat(new[] { third }).ToArray();
			UnityHost.Frame();
			picked[System.Array.IndexOf(stop.Customers, stop.Customer)]++;
			Assert.Single(stop.Customers, c => c.activeSelf);
		}
		Assert.Equal(0, picked[2]);
		Assert.True(picked[0] > 0 && picked[1] > 0);
	}

	[Fact]
	public void AntiRollBarPushesByTheDifferenceInWheelTravelOnGroundedWheelsOnly()
	{
		Play.Open("Level1");
		UnityHost.Frame();
		Rigidbody body = Play.Get<Rigidbody>("tricycle_brub_modified");
		// Level wheels give +1250 and -1250 in y, the first at x -0.4; raising the left wheel
		// flips both, and lifting the right to 1 takes it off the ground, leaving one force.
		Assert.Equal(new[] { 1250f, -1250f }, body.forces.Select(f => (float)System.Math.Round(f.Key.y)));
		Assert.Equal(-0.4f, body.forces[0].Value.x);
		Play.Obj("WheelL").transform.position = new Vector3(-0.4f, 0.45f, 0);
		Play.Obj("WheelR").transform.position = new Vector3(0.4f, 0.4f, 0);
		UnityHost.Frame();
		Assert.Equal(new[] { -1250f, 1250f }, body.forces.Select(f => (float)System.Math.Round(f.Key.y)));
		Play.Obj("WheelR").transform.position = new Vector3(0.4f, 1f, 0);
		UnityHost.Frame();
		Assert.Equal(new[] { 1250f }, body.forces.Select(f => (float)System.Math.Round(f.Key.y)));
	}

	[Fact]
	public void PropsTurnAsTheyShould()
	{
		float[] yaws = new float[3];
		for (int run = 0; run < yaws.Length; run++)
		{
			Play.Open("Level1");
			UnityHost.Frame();
			yaws[run] = Play.Obj("SwarmCenter").transform.eulerAngles.y;
		}
		// Three opens give three different swarm yaws; after 1 s the swarm has turned 45 degrees.
		Assert.Equal(3, yaws.Distinct().Count());
		Assert.Equal(358f, Play.Obj("Windmill").transform.eulerAngles.x, 2);
		UnityHost.Run(1f);
		Assert.Equal((yaws[2] + 45f) % 360, Play.Obj("SwarmCenter").transform.eulerAngles.y, 1);
		// The windmill goes from x 358 to -102; directions are compared because Euler angles past
		// 90 degrees on x come back in another form.
		Vector3 off = Play.Obj("Windmill").transform.rotation * Vector3.forward - Quaternion.Euler(-102, 0, 0) * Vector3.forward;
		Assert.True(off.magnitude < 1e-3f);
	}

	[Fact]
	public void OverlayIsDrawnAtTheScreenCentreAtItsOwnSize()
	{
		Play.Open("Level1");
		UnityHost.Frame();
		Assert.Contains(UnityHost.Drawn, d => d.Value.name == "Vignette" && d.Key.ToString() == new Rect(640, 400, 256, 128).ToString());
	}

	[Theory]
	[InlineData("Track_1", 3)]
	[InlineData("Track_01", 3)]
	[InlineData("Track1", 0)]
	[InlineData("Track_a", 0)]
	public void TrackMarkersDrawALineToTheNextNumberInTheirColourAndHandOnShow(string first, int lines)
	{
		Play.Open("Level1");
		// An underscore then digits, with or without a leading zero, gives three lines; no
		// underscore or letters give none.
		Play.Obj("Track_1").name = first;
		UnityHost.DrawGizmos();
		Assert.Equal(lines, UnityHost.Log.Count(l => l.StartsWith("line: ")));
		if (lines == 0)
			return;
		Assert.Equal(1, Play.Count("line: (0.0, 0.0, 30.0) -> (20.0, 0.0, 30.0) " + Color.red));
		Assert.Equal(Color.red, Play.Get<Renderer>("Track_4").sharedMaterial.color);
		Assert.True(Play.Get<DrawLineToNext>("Track_4").show);
	}

	[Fact]
	public void ViewPointsShowGreenUnderAnAvoidingDriverCyanUnderAnAvoidingControllerAndTheDriverWins()
	{
		Play.Open("Level1");
		// An avoiding driver shows green, an avoiding controller cyan; once AICar2 gets a driver
		// and AICar stops avoiding, none is drawn, so the driver wins.
		UnityHost.DrawGizmos();
		Assert.Equal(new[] { "gizmo: sphere at (5.0, 1.0, 50.0) radius 0.1 " + Color.green, "gizmo: sphere at (-5.0, 1.0, 70.0) radius 0.1 " + Color.cyan },
			UnityHost.Log.Where(l => l.StartsWith("gizmo")));
		UnityHost.Log.Clear();
		Play.Obj("AICar2").AddComponent<AIDriver>();
		Play.Get<AIDriver>("AICar").useObstacleAvoidance = false;
		UnityHost.DrawGizmos();
		Assert.DoesNotContain(UnityHost.Log, l => l.StartsWith("gizmo"));
	}
}
