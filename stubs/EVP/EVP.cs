// Stand-in for the vehicle-physics package (namespace EVP): the car's state as the scripts in src/
// read and set it. There is no physics; the host sets speed and throttle.
using UnityEngine;

namespace EVP
{
    public class VehicleController : MonoBehaviour
    {
        // Metres a second.
        public float speed;
        // Below 0 while reversing.
        public float throttleInput;
    }

    public class RigidbodyPause : MonoBehaviour
    {
        public bool pause;
    }

    // The car component that a CarLight finds among its parents.
    public class CarControl : MonoBehaviour { }
}
