using UnityEngine;

//Скрипт для постоянного активного состояния заданного объекта.
public class KeepAlive : MonoBehaviour
{
	void Awake()
	{
		// Keeps the whole object across level loads.
		DontDestroyOnLoad(gameObject);
	}
}
