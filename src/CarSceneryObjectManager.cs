/*
 * Animates pooled car meshes that loop across one cell. OnConstruct takes the meshes from
 * PoolingManager, faces them by the cell direction and spaces their timers apart, and OnUpdate
 * advances each timer and moves the car. Release recycles the meshes. OnUpdate is not a Unity
 * message, so its owner has to call it every frame.
 */
using UnityEngine;

public class CarSceneryObjectManager : MonoBehaviour
{
	public GameObject CarMeshPrefab;
	
	private CarSceneryObject[] m_CarMeshes;
	
	private stCell CurrentCell;

	public void OnConstruct(int numCars, stCell cell)
	{
		CurrentCell = cell;
		
		m_CarMeshes = new CarSceneryObject[numCars];
		for(int i = 0; i<numCars; i++)
		{
			m_CarMeshes[i] = new CarSceneryObject(PoolingManager.Create(CarMeshPrefab));
			m_CarMeshes[i].Speed = 0.3f;
		
			switch (cell.CellDirection)
			{
			case enCellDir.North:
				m_CarMeshes[i].Mesh.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
				break;
			case enCellDir.East:
				m_CarMeshes[i].Mesh.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
				break;
			case enCellDir.West:
				m_CarMeshes[i].Mesh.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
				break;
			case enCellDir.South:
				m_CarMeshes[i].Mesh.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
				break;
			}

			// Spaces the cars evenly along the loop: with 4 cars the timers start at 0, 0.25, 0.5
			// and 0.75.
			m_CarMeshes[i].Timer = i * (1f/numCars);
		}
	
		OnUpdate();
	}
	
	public void OnUpdate()
	{
		if (m_CarMeshes != null)
		{
			for(int i = 0; i<m_CarMeshes.Length; i++)
			{
				CarSceneryObject curObj = m_CarMeshes[i];
				
				curObj.Timer+=curObj.Speed*Time.deltaTime;
				SetCarPosition(curObj);

				// At speed 0.3 a crossing takes about 3.3 seconds; a car is drawn at its overshoot
				// position for this frame and then restarts from the near end.
				if(curObj.Timer >= 1)
				{
					curObj.Timer = 0;
				}
			}
		}
	}
	
	public void Release()
	{
		if (m_CarMeshes != null)
		{
			for(int i = 0; i<m_CarMeshes.Length; i++)
			{
				PoolingManager.Recycle(m_CarMeshes[i].Mesh);
				m_CarMeshes[i] = null;
			}

			m_CarMeshes = null;
		}

	}
	
	private void SetCarPosition(CarSceneryObject car)
	{
		Vector3 cellpos = CurrentCell.CellPosition;
		// Maps a timer of 0 to 1 onto -19.995 to +19.995 units around the cell position; North and
		// South move along x, and East and West move along z.
		float offset = car.Timer * 39.99f - 19.995f;
	
		switch (CurrentCell.CellDirection)
		{
		case enCellDir.North:
			cellpos.x += offset;
			break;
		case enCellDir.East:
			cellpos.z += offset; 
			break;
		case enCellDir.West:
			cellpos.z += offset;
			break;
		case enCellDir.South:
			cellpos.x += offset; 
			break;
		}
	
		car.Mesh.transform.position = cellpos;
	}
}
