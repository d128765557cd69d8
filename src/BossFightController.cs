/*
 * Schedules a boss fight for a random delay after the scene starts. Start caches the boss and
 * target objects, the store, progress and swoosh components, and the map and difficulty settings,
 * then calls BossFightInit. BossFightInit starts a coroutine that waits out the delay, turns the
 * swoosh off, switches progress to boss mode, resets all target scales and tells one Target to
 * begin the fight. It can be called again to reschedule the fight.
 */
using UnityEngine;
using System.Collections;

public class BossFightController : MonoBehaviour
{				
	private Target targetObject;
	private TargetBoss bossObject;

	private StoreScript store;

	private Progress progressObj;
	private Swoosh swooshObject;
	private TargetBoss[] bossObjects;
	private Target[] targetObjects;
	
	private int waitInSecondsForBoss;
	private int mapSelected;
	private int diffSelected;

	private bool firstDone = false;

	void Start()
	{   		
		// The arrays are filled once here, so targets created later are not reset.
		bossObject = FindObjectOfType(typeof(TargetBoss)) as TargetBoss;
		bossObjects = FindObjectsOfType(typeof(TargetBoss)) as TargetBoss[];

		targetObject = FindObjectOfType(typeof(Target)) as Target;
		targetObjects = FindObjectsOfType(typeof(Target)) as Target[];

		store = FindObjectOfType(typeof(StoreScript)) as StoreScript;
			
		progressObj = FindObjectOfType(typeof(Progress)) as Progress;
		swooshObject = FindObjectOfType(typeof(Swoosh)) as Swoosh;

		mapSelected = store.GetIntVariable((int)StoreScript.ELVariables.mapSelected);
		diffSelected = store.GetIntVariable((int)StoreScript.ELVariables.gameDifficulty);

		BossFightInit();
	}
	
	IEnumerator BossFightStart()
	{
		yield return new WaitForSeconds(waitInSecondsForBoss);

		Debug.Log("BossFightController - BossFightStart");

		swooshObject.TurnOff();
		progressObj.BossFightOn();

		ForceTargetReset();

		targetObject.BossFightStart();
	}

	public void BossFightInit()
	{
		// The first call, from Start, skips the reset, while each later call clears target scales
		// before rescheduling.
		if(!firstDone)
		{
			firstDone = true;
		}
		else
		{
			ForceTargetReset();
		}

		// The integer Random.Range excludes its upper bound, giving 42 to 51 seconds, minus 4 per
		// difficulty level; for example, a roll of 45 at difficulty 2 gives 37.
		waitInSecondsForBoss =  Random.Range(42, 52) - diffSelected * 4;

		Debug.Log("BossFightController - BossFightInit: "+waitInSecondsForBoss+" seconds");

		StartCoroutine(BossFightStart());
	}

	void ForceTargetReset()
	{
		foreach (var tget in bossObjects)
		{
			tget.ResetScale();
		}

		foreach (var tget in targetObjects)
		{
			tget.ResetScaleSilent();
		}
	}
}
