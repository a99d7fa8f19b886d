using System.Linq;
using LordaVel;
using UnityEngine;
using UnityStandIn;
using Xunit;

public class WorldTests
{
	static Vector2[] Square(float x0, float y0, float x1, float y1)
	{
		return new[] { new Vector2(x0, y0), new Vector2(x1, y0), new Vector2(x1, y1), new Vector2(x0, y1) };
	}

	// The search under every walk: a walled-in island has no way out, a point outside the area is
	// pulled onto its edge, and a route past a hole bends round its corners.
	[Fact]
	public void PathSearchFindsNoWayOutOfAnIsland()
	{
		Host.Reset();
		MovementArea area = null;
		Host.Build(() =>
		{
			var poly = new GameObject("Area").AddComponent<PolygonCollider2D>();
			poly.pathCount = 3;
			poly.SetPath(0, Square(0, 0, 10, 10));
			poly.SetPath(1, Square(3, 2, 7, 8)); // the hole (a barrier)
			poly.SetPath(2, Square(4.5f, 4.5f, 5.5f, 5.5f)); // an island inside it
			area = poly.gameObject.AddComponent<MovementArea>();
		});
		area.BakeNavMesh();

		Assert.Null(area.Path(new Vector2(5, 5), new Vector2(1, 5)));
		Vector2 edge = area.Path(new Vector2(1, 5), new Vector2(1, 12)).Last().position;
		Assert.True(edge.y < 10 && edge.y > 9.9f && area.IsPointReachable(edge));

		var route = area.Path(new Vector2(1, 5), new Vector2(9, 5));
		Assert.True(route.Count > 2);
		for (int i = 1; i < route.Count; i++)
		{
			Assert.Null(Physics2D.Raycast(route[i - 1].position, route[i].position - route[i - 1].position, Vector2.Distance(route[i - 1].position, route[i].position), 1 << LayerMask.NameToLayer("navMeshConcave")).collider);
		}
	}

	// What a switch powers is on only while every switch up its poweredBy chain to a source is on.
	[Fact]
	public void PoweredByChainsNeedEverySwitchUpToASource()
	{
		Connections.ClearAll();
		ContentEntity source = new ContentEntity("T8Source") { IsPowerSource = true }, fuse = new ContentEntity("T8Fuse"), lamp = new ContentEntity("T8Lamp");
		fuse.poweredBy = source;
		lamp.poweredBy = fuse;
		lamp.SwitchOn();
		source.SwitchOn();
		Assert.False(lamp.IsOn); // the fuse between is off
		fuse.SwitchOn();
		Assert.True(lamp.IsOn);
		Assert.Equal("T8Fuse", Content.poweredBy[lamp]);
		source.SwitchOff();
		Assert.False(lamp.IsOn);
		source.SwitchOn();

		fuse.poweredBy = lamp; // a ring without a source
		Assert.False(lamp.IsPowered);
		lamp.poweredBy = null;
		Assert.False(lamp.IsPowered);
		Assert.Null(Content.poweredBy[lamp]);
		foreach (var name in new[] { "T8Source", "T8Fuse", "T8Lamp" }) ContentEntity.ByName.Remove(name);
		Connections.ClearAll();
	}
}
