// Stand-in for Realistic Car Controller's car controller (RCC_CarControllerV3): a component that
// can be enabled and disabled; it drives nothing.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
}
