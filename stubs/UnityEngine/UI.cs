// Stands in for Unity's UI namespace, only because carAi.cs names it.
namespace UnityEngine.UI;

class Placeholder { }
