using UnityEngine;

// menutimer keeps a static field of this type; no member is called.
public class CounterTimer : MonoBehaviour {
}
