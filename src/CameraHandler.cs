using UnityEngine;

/// <summary>
/// Owns the menu cameras and handles map-selection scrolling, snapping to stages and easing with
/// Lerp.
/// </summary>
public class CameraHandler : MonoBehaviour
{
	public Camera[] AvailableCameras;
	public float InterpolationSpeed;
	
	private Vector3[] camBasePositions;
	private Vector3[] camEndPositions;
	private Vector3[] camStagePositions;
	private int camStageCounter;
	
	private int camNearestPosNumber;
	private float camNearestPositionCurrent;
	private float camNearestPositionPrevious;
	
	private bool camInterpolating;
	private Vector3 camInterpolatingFrom;
	private Vector3 camInterpolatingTo;
	private float camInterpolatingProgress;
	private int camInterpolatingID;
	
	private CampaignSelection campSelection;
	
	private SoundMapSwitch mapSwitchSound;
	
	private StoreScript store;

    // Called when the game starts
    void Start()
    {
        camBasePositions = new Vector3[AvailableCameras.Length];
        camEndPositions = new Vector3[AvailableCameras.Length];
        camStageCounter = 0;
        camInterpolating = false;

        campSelection = FindObjectOfType(typeof(CampaignSelection)) as CampaignSelection;
        store = FindObjectOfType(typeof(StoreScript)) as StoreScript;
        mapSwitchSound = FindObjectOfType(typeof(SoundMapSwitch)) as SoundMapSwitch;

        for (var i = 0; i < AvailableCameras.Length; i++)
        {
            AvailableCameras[i].GetComponent<Camera>().enabled = false; //sets all camera to be invisible initially
            camBasePositions[i] = AvailableCameras[i].transform.position; //stores the current position of the cameras into variables
        }

        AvailableCameras[0].GetComponent<Camera>().enabled = true; //sets the main menu camera to be visible initially
    }

    // Update is called once per frame
    void Update()
    {
        if (camInterpolating)
        {
            if (camInterpolatingProgress < 1f)
            {
                // Advances by a fixed amount each frame, so the glide time depends on frame rate.
                // With InterpolationSpeed 0.05 it takes 20 frames.
                camInterpolatingProgress += InterpolationSpeed;
                AvailableCameras[camInterpolatingID].transform.position = Vector3.Lerp(camInterpolatingFrom, camInterpolatingTo, camInterpolatingProgress);
            }
            else
            {
                camInterpolating = false;
            }
        }
    }

    //switches between cameras at choice
    public void SwitchCamera(int camID)
    {
        for (var i = 0; i < AvailableCameras.Length; i++)
        {
            AvailableCameras[i].GetComponent<Camera>().enabled = false;
        }

        AvailableCameras[camID].GetComponent<Camera>().enabled = true;
    }

    //moves the camera sideways, but not beyond the starting point and the last map
    public void MoveCamera(int camID, Vector2 touchMoved)
    {				
        // A drag cancels any snap glide, so the finger controls the camera right away.
        if (camInterpolating)
        {
            camInterpolating = false;
        }

        // The edge is clamped before and after each move, so the camera stays between its base and
        // end x positions.
        if (AvailableCameras[camID].transform.position.x < camBasePositions[camID].x) //checks if camera is on its start position or beyond
        {
            AvailableCameras[camID].transform.position = camBasePositions[camID];
        }
        else if (AvailableCameras[camID].transform.position.x >= camBasePositions[camID].x && AvailableCameras[camID].transform.position.x <= camEndPositions[camID].x)
        {
            // Dividing by 40 turns screen-pixel drag into world movement. Dragging right moves the
            // camera left.
            AvailableCameras[camID].GetComponent<Camera>().transform.position -= new Vector3(touchMoved.x / 40, 0, 0); //moves the camerapos by a modifier/factor but not beyond the edges
			
			if (AvailableCameras[camID].transform.position.x < camBasePositions[camID].x)
            {
                AvailableCameras[camID].transform.position = camBasePositions[camID];
            }
			
			if (AvailableCameras[camID].transform.position.x > camEndPositions[camID].x)
            {
                AvailableCameras[camID].transform.position = camEndPositions[camID];
            }
        }
        else
        {
            AvailableCameras[camID].transform.position = camEndPositions[camID]; //moves the camerapos back to the end position
        }
    }

    //moves the main menu camera directly to the selected map
    public void MoveCameraToMap(int camID)
    {
        int mapToFocus = store.GetIntVariable((int)StoreScript.ELVariables.mapSelected);		
        // Needs FetchStageNumber and FetchCamPosition to have filled camStagePositions first. The
        // stored map index must be within its range.
        AvailableCameras[camID].transform.position = camStagePositions[mapToFocus];
		
		campSelection.SetMapFocus(mapToFocus);
    }

    //moves the camera to nearest map stage
    public void MoveCameraToNearest(int camID)
    {
        MoveCameraExecute(camID, "nearest");
    }

    //moves the camera to the left
    public void MoveCameraToLeft(int camID)
    {
        MoveCameraExecute(camID, "left");
    }

    //moves the camera to the right
    public void MoveCameraToRight(int camID)
    {
        MoveCameraExecute(camID, "right");
    }
	
	//main logics of map camera movements
	private void MoveCameraExecute(int camID, string whereTo)
	{
		// The starting best distance is the full scroll width, so a stage farther away than that
		// is never picked. camNearestPosNumber keeps its old value in that case.
		camNearestPositionPrevious = camEndPositions[camID].x - camBasePositions[camID].x;
		
        for (var i = 0; i < camStagePositions.Length; i++)
        {
            camNearestPositionCurrent = Mathf.Abs(AvailableCameras[camID].transform.position.x - camStagePositions[i].x);

            if (camNearestPositionCurrent < camNearestPositionPrevious)
            {
                camNearestPositionPrevious = camNearestPositionCurrent;
                camNearestPosNumber = i;
                // Stores the nearest stage as the selected map. The left and right branches below
                // then overwrite it with the neighbour.
                store.SetIntVariable((int)StoreScript.ELVariables.mapSelected, camNearestPosNumber); //update PlayerPrefs with map location position for use in the game scene
				campSelection.SetMapFocus(camNearestPosNumber);
            }
        }
		
		camInterpolating = true;
		
		camInterpolatingFrom = AvailableCameras[camID].transform.position;
		
		// At the first or last stage, left or right falls back to snapping to the current stage,
		// and no sound plays.
		if(whereTo == "left" && camNearestPosNumber > 0)
		{
			camInterpolatingTo = new Vector3(camStagePositions[camNearestPosNumber - 1].x, camStagePositions[camNearestPosNumber - 1].y, camStagePositions[camNearestPosNumber - 1].z);
			store.SetIntVariable((int)StoreScript.ELVariables.mapSelected, camNearestPosNumber - 1); //update PlayerPrefs with map location position for use in the game scene
			campSelection.SetMapFocus(camNearestPosNumber - 1);
			mapSwitchSound.PlaySound();
		}
		else if(whereTo == "right" && camNearestPosNumber < camStagePositions.Length - 1)
		{
			camInterpolatingTo = new Vector3(camStagePositions[camNearestPosNumber + 1].x, camStagePositions[camNearestPosNumber + 1].y, camStagePositions[camNearestPosNumber + 1].z);
			store.SetIntVariable((int)StoreScript.ELVariables.mapSelected, camNearestPosNumber + 1); //update PlayerPrefs with map location position for use in the game scene
			campSelection.SetMapFocus(camNearestPosNumber + 1);
			mapSwitchSound.PlaySound();
		}
		else
		{
			camInterpolatingTo = new Vector3(camStagePositions[camNearestPosNumber].x, camStagePositions[camNearestPosNumber].y, camStagePositions[camNearestPosNumber].z);
		}
				
		camInterpolatingProgress = 0;
		camInterpolatingID = camID;
	}
	
    //sets the locations of map stages
    public void FetchCamPosition(int fetchCamID, Vector3 fetchCamPos)
    {
        // Only x is taken from the given position. y and z stay at the camera's base height and
        // depth.
        camEndPositions[fetchCamID] = new Vector3(fetchCamPos.x, camBasePositions[fetchCamID].y, camBasePositions[fetchCamID].z);
        // stage positions are the same as end positions, but stored in a list
        camStagePositions[camStageCounter] = camEndPositions[fetchCamID];
        camStageCounter++;
    }

    //sets the size of the stages array
    public void FetchStageNumber(int fetchStageNumber)
    {
        // Must run before any FetchCamPosition call, which writes into this array.
        camStagePositions = new Vector3[fetchStageNumber];
    }
}
