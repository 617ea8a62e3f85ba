/*
 * Updates a speed readout, a drive label and a needle from a VehicleController on each GUI pass.
 */
using EVP;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SpeedoMeter : MonoBehaviour
{
    public VehicleController m_Car;
	public int a;

    [SerializeField]
    public Transform speedoMeter_texture;
    [SerializeField]
    public Transform speedoMeterNeedle_texture;
	

    [SerializeField]
    public Text speedText;
    [SerializeField]
    public Text gearText;

    private void OnEnable() { }


    private void OnGUI()
    {
        // Scales speed by 3.6 and truncates the result, e.g. 10.9 becomes 39.
        a = (int)(m_Car.speed*3.6f);
        speedText.text = a.ToString();
        // Zero or positive throttle shows N, and negative throttle shows R.
        if (m_Car.throttleInput >= 0)
        {
            gearText.text = "N";
            gearText.color = Color.white;
            speedText.color = Color.yellow;
        }
        if (m_Car.throttleInput < 0)
        {
            gearText.text = "R";
            gearText.color = Color.red;
            speedText.color = Color.green;
        }


        // The angle grows linearly to 200 degrees at speed 24, and Lerp clamps outside that range,
        // e.g. speed 12 gives -100.
        float speedoMeterAngle = -Mathf.Lerp(0, 200, m_Car.speed / 24f);
        Quaternion targetRotation = Quaternion.Euler(0, 0, speedoMeterAngle);

        speedoMeterNeedle_texture.GetComponent<Image>().rectTransform.rotation = targetRotation;


    }
	
}
