/*
 * Checks track building in the Midtown1 theme: which tile prefabs the environment helper returns
 * for each sub-theme, how scenery cars are taken from the pool, placed, moved and returned, and
 * how power-ups and the resource manager singleton behave. Expected prefabs are loaded from the
 * same resource paths, so Assert.Same compares against the loaded objects themselves. The
 * constructor resets theme and sub-theme so each test starts from Midtown1 with no sub-theme.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Paths = ResourcePaths.EnvPrefabs;

public class TrackTests
{
    public TrackTests()
    {
        EngineHost.Reset();
        TempData.CurrentTheme = enCellTheme.Midtown1;
        TempData.CurrentSubTheme = enCellSubTheme.None;
    }

    static GameObject Loaded(string path)
    {
        return (GameObject)Resources.Load(path, typeof(GameObject));
    }

    [Fact]
    public void HelperGivesEachSubThemesTilesOnceTheManagerHasLoadedThem()
    {
        EngineHost.Build<BMXEnvironmentManager>();
        // One frame lets the manager load its tiles before the helper is asked for any.
        EngineHost.RunFrames(1);
        // Each row lists a sub-theme, its straight and crossroad tiles, a target sub-theme with
        // the transition into it, and its start tile; Tutorial reuses the City1 tiles, and only
        // Park1 has a start tile of its own.
        var cases = new (enCellSubTheme sub, string straight, string crossroad, enCellSubTheme to, string transition, string start)[]
        {
            (enCellSubTheme.None, Paths.Pet_City1_Straight1, Paths.Pet_City1_Crossroad1, enCellSubTheme.Park1, Paths.Pet_City1_TransitionPark1, Paths.New_York_StartTile),
            (enCellSubTheme.City2, Paths.Pet_City2_Straight1, Paths.Pet_City2_Crossroad1, enCellSubTheme.City1, Paths.Pet_City2_TransitionCity1, Paths.New_York_StartTile),
            (enCellSubTheme.Park1, Paths.Pet_Park1_Straight1, Paths.Pet_Park1_Crossroad1, enCellSubTheme.Park2, Paths.Pet_Park1_TransitionPark2, Paths.Pet_Park1_StartTile),
            (enCellSubTheme.Park2, Paths.Pet_Park2_Straight1, Paths.Pet_Park2_Crossroad1, enCellSubTheme.City2, Paths.Pet_Park2_TransitionCity2, Paths.New_York_StartTile),
            (enCellSubTheme.Tutorial, Paths.Pet_City1_Straight1, Paths.Pet_City1_Crossroad1, enCellSubTheme.Park2, Paths.Pet_City1_TransitionPark2, Paths.New_York_StartTile),
        };
        var cell = new stCell();
        foreach (var c in cases)
        {
            TempData.CurrentSubTheme = c.sub;
            Assert.Same(Loaded(c.straight), BMXEnvironmentHelper.GetRandomStraightTile(cell, true));
            Assert.Same(Loaded(c.crossroad), BMXEnvironmentHelper.GetRandomCrossroadTile(cell, false));
            Assert.Same(Loaded(c.transition), BMXEnvironmentHelper.GetTransition(cell, c.to));
            Assert.Same(Loaded(c.start), BMXEnvironmentHelper.GetStartTile(cell));
            // A transition into the current sub-theme is null.
            Assert.Null(BMXEnvironmentHelper.GetTransition(cell, c.sub));
        }
        TempData.CurrentSubTheme = enCellSubTheme.Tutorial;
        // Tutorial has no transition to City1, and no tile load logged a failure.
        Assert.Null(BMXEnvironmentHelper.GetTransition(cell, enCellSubTheme.City1));
        Assert.DoesNotContain(EngineHost.Log, line => line.Contains("Issue loading"));

        // Another theme value has no tiles, so the helper returns null.
        TempData.CurrentTheme = (enCellTheme)1;
        Assert.Null(BMXEnvironmentHelper.GetRandomStraightTile(cell, true));
        Assert.Null(BMXEnvironmentHelper.GetStartTile(cell));
    }

    static CarSceneryObject[] Cars(CarSceneryObjectManager manager)
    {
        return Field.Get<CarSceneryObject[]>(manager, "m_CarMeshes");
    }

    [Fact]
    public void CarsComeFromThePoolSpreadAlongTheCellMoveWrapAndGoBackOnRelease()
    {
        var manager = EngineHost.Build<CarSceneryObjectManager>();
        AVManagedGameObject spare = PoolingManager.Create(manager.CarMeshPrefab);
        // Recycling a spare first lets the test see the pool hand it back as the first car.
        PoolingManager.Recycle(spare);

        manager.OnConstruct(4, new stCell { CellDirection = enCellDir.East, CellPosition = new Vector3(1f, 2f, 100f) });
        var cars = Cars(manager);
        Assert.Same(spare, cars[0].Mesh);
        Assert.True(spare.gameObject.activeSelf);
        // Four cars sit at quarters of a cell 39.99 long, at -19.995 + i * 9.9975, and an East
        // cell turns them to a yaw of 180.
        float[] along = { -19.995f, -9.9975f, 0f, 9.9975f };
        for (int i = 0; i < 4; i++)
        {
            Assert.Equal(Quaternion.Euler(0f, 180f, 0f), cars[i].Mesh.transform.rotation);
            Assert.Equal(1f, cars[i].Mesh.transform.position.x);
            Assert.Equal(100f + along[i], cars[i].Mesh.transform.position.z, 3);
        }

        EngineHost.RunFrames(1, 1f);
        manager.OnUpdate();
        // With 1 s frames, car 3 moves from 0.75 of the cell to 1.05 and its timer reads 0; the
        // next update leaves it at 0.3, back inside the cell.
        Assert.Equal(100f + 1.05f * 39.99f - 19.995f, cars[3].Mesh.transform.position.z, 3);
        Assert.Equal(0f, cars[3].Timer);
        manager.OnUpdate();
        Assert.Equal(100f + 0.3f * 39.99f - 19.995f, cars[3].Mesh.transform.position.z, 3);

        var meshes = cars.Select(car => car.Mesh).ToList();
        manager.Release();
        // A second Release causes no error, and all four meshes end up inactive.
        manager.Release();
        Assert.All(meshes, mesh => Assert.False(mesh.gameObject.activeSelf));

        // Rebuilding on a North cell reuses a released mesh, turns it to a yaw of 270 and lays its
        // offset along x instead of z.
        manager.OnConstruct(1, new stCell { CellDirection = enCellDir.North, CellPosition = new Vector3(1f, 2f, 100f) });
        cars = Cars(manager);
        Assert.Contains(cars[0].Mesh, meshes);
        Assert.Equal(Quaternion.Euler(0f, 270f, 0f), cars[0].Mesh.transform.rotation);
        Assert.Equal(1f + 0.3f * 39.99f - 19.995f, cars[0].Mesh.transform.position.x, 3);
        Assert.Equal(100f, cars[0].Mesh.transform.position.z);
    }

    [Fact]
    public void PowerUpGoesBackToThePoolOnce()
    {
        var prefab = new GameObject("Magnet");
        AVManagedGameObject mesh = PoolingManager.Create(prefab);
        var powerUp = new PowerUpObject(mesh, PowerUpType.Magnet);

        // After two releases the power-up has cleared its mesh and the pool holds that mesh once:
        // the first Create returns it and the second makes a new one.
        powerUp.Release();
        powerUp.Release();

        Assert.Null(powerUp.mesh);
        Assert.False(mesh.gameObject.activeSelf);
        Assert.Same(mesh, PoolingManager.Create(prefab));
        Assert.NotSame(mesh, PoolingManager.Create(prefab));
    }

    [Fact]
    public void ResourceManagerInstanceIsTheSceneOne()
    {
        var manager = EngineHost.Build<BMXResourceManager>();
        Assert.Same(manager, BMXResourceManager.Instance);

        // With the cached instance cleared, Instance finds the scene's manager again.
        Field.Set(typeof(BMXResourceManager), "_Instance", null);
        Assert.Same(manager, BMXResourceManager.Instance);
    }
}
