using UnityEngine;

// The game's state across levels; its first values are those that EndingScript's homeFunction and reloadFunction reset to.
public class GameManager  {

	private static GameManager instance;
	public int shovelCount = 0;
	public int nextLevel = 0;
	public int plantCount = 1;
	public int melonCount = 1;
	public int landMaintainTasks = 1;
	public bool gameEnded;
	public bool isDraging;
	public bool isFinished;
	public bool l1C;
	public bool l2C;
	public bool plantsLoaded;
	public bool reached;
	public string shape;

	private GameManager() {
		
	}
	
	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager();
			}
			
			return instance;
		}
	}
}
