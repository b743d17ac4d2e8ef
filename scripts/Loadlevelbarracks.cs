/*
 * Gives UI buttons one public method per destination scene. Each resets the time scale to 1 and
 * loads a scene by name. Restart reloads the current scene's index, and Continue does nothing.
 */
using UnityEngine;

public class Loadlevelbarracks : MonoBehaviour
{
	public void LoadBarracks()
	{
		// This reset comes first because end-mission screens set timeScale to 0, and the global
		// value would otherwise carry into the loaded scene.
		Time.timeScale = 1;
		Application.LoadLevel("main");
	}
	
	public void LoadCityRuins()
	{
		Time.timeScale = 1;
		Application.LoadLevel("Citytest");
	}
	
	public void LoadUnderground()
	{
		Time.timeScale = 1;
		Application.LoadLevel("e1m2");
	}
	
	public void LoadWalkthrough()
	{
		Time.timeScale = 1;
		Application.LoadLevel("Citywalkthrough");
	}
	
	public void Restart()
	{
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void LoadE1M1()
	{
		Time.timeScale = 1;
		Application.LoadLevel("e1m1");
	}
	
	public void LoadingScreenE1M1()
	{
		Time.timeScale = 1;
		Application.LoadLevel("LoadingScreenE1M1");
	}
	
	public void LoadingScreenE1M2()
	{
		Time.timeScale = 1;
		Application.LoadLevel("LoadingScreenE1M2");
	}
	
	public void LoadingScreenSOM1()
	{
		Time.timeScale = 1;
		Application.LoadLevel("LoadingScreenSOM1");
	}
	
	public void OverwhelmM1()
	{
		Time.timeScale = 1;
		Application.LoadLevel("overwhelmm1");
	}
	
	public void Continue()
	{
	}
	
	public void Finale()
	{
		Time.timeScale = 1;
		Application.LoadLevel("e1final");
	}
	void Main ()
	{
		
	}
}
