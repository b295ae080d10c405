/*
 * Spawns one car prefab at a time at a start point, cycling through m_cars on request.
 * InstantiateCar destroys the previous car, places the new one, and hands its physics car to
 * input, HUD, CarUI and the camera. It then applies Settings and shows the model name for two
 * seconds. m_instantiating stays raised for that whole sequence, so ChangeNextCar calls made in
 * the meantime are dropped.
 */
using System.Collections;
using UnityEngine;
using CarX;

[AddComponentMenu("Car/ChangeCar")]
public class ChangeCar : MonoBehaviour
{
    [SerializeField]
    private RaceCar[] m_cars = null;
    [SerializeField]
    private Transform m_startPosition = null;
    [SerializeField]
    private GUIText m_carProfileText = null;
    private RaceCar m_currentInstance = null;
    private int m_currentIndex = 0;
    private bool m_instantiating = false;

    public string currentCarModel
    {
        get { return m_currentInstance ? m_currentInstance.modelName : string.Empty; }
    }
	
	IEnumerator Start()
	{
        m_instantiating = false;
        m_currentIndex = 0;

        yield return StartCoroutine(InstantiateCar(m_cars[m_currentIndex]));
	}

    public void ChangeNextCar()
    {
        if (!m_instantiating)
        {
            // Wraps around to the first car: with 3 cars, index 2 moves to 0.
            m_currentIndex = (m_currentIndex + 1) % m_cars.Length;
            StartCoroutine(InstantiateCar(m_cars[m_currentIndex]));
        }
    }

    IEnumerator InstantiateCar(RaceCar car)
    {
        m_instantiating = true;

        // destroy old car
        if (m_currentInstance)
        {
            Destroy(m_currentInstance.gameObject);
            // Destroy takes effect at the end of the frame, so waiting one frame removes the old
            // car before the new one is placed at the same spot.
            yield return null;
        }

        // instantiate new
        m_currentInstance = Instantiate(car, 
            m_startPosition.position + car.spawnHeight * Vector3.up,
            m_startPosition.rotation) as RaceCar;

        // set to input component
        CarInputControl input = FindObjectOfType(typeof(CarInputControl)) as CarInputControl;
        if (input)
        {
            // BroadcastMessage reaches the input object and all its children; objects without a
            // SetCar method are skipped.
            input.BroadcastMessage("SetCar", m_currentInstance.carX, SendMessageOptions.DontRequireReceiver);
        }

        // set to HUD display
        HUD hud = FindObjectOfType(typeof(HUD)) as HUD;
        if (hud)
        {
            hud.car = m_currentInstance.carX;
        }

        CarUI ui = FindObjectOfType(typeof(CarUI)) as CarUI;
        if (ui)
        {
            ui.car = m_currentInstance.carX;
        }

        // set to camera
        transform.SendMessage("SetTarget", m_currentInstance.carX, SendMessageOptions.DontRequireReceiver);

        // Settings.Apply runs one frame later, after every receiver has been given the new car.
        yield return null;

        Settings settings = FindObjectOfType(typeof(Settings)) as Settings;
        if (settings)
        {
            settings.Apply();
        }

        yield return StartCoroutine(ShowCarProfile());

        m_instantiating = false;
    }

    IEnumerator ShowCarProfile()
    {
        m_carProfileText.text = string.Format("Car profile: {0}", currentCarModel);
        m_carProfileText.enabled = true;
        yield return new WaitForSeconds(2f);
        m_carProfileText.enabled = false;
    }
}
