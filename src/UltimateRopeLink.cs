using UnityEngine;
/// <summary>
/// Defines a ultimate rope link
/// </summary>
public class UltimateRopeLink : MonoBehaviour 
{

}
