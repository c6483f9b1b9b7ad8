/*
 * Turns this object about the y axis by a fixed step on each horizontal swipe, and loads the Menu
 * scene when a press lands on a collider named home. Both are skipped while
 * InsufficientCoinInShop._noCoinOn is false.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CircleRotation : MonoBehaviour
{

    private RaycastHit hit;
    Quaternion _rot;
    Transform _from;

    private Vector2 firstPressPos;
    private Vector2 secondPressPos;
    private Vector2 currentSwipe;

    void Start()
    {
        // _rot is the target that Update eases toward. Starting it at the current rotation keeps
        // the object still until the first swipe.
        _rot = transform.rotation;
    }

    void Update()
    {

        if (Input.GetMouseButtonDown(0) && InsufficientCoinInShop._noCoinOn == true)
        {
            firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(_ray, out hit, 100f) && hit.collider != null)
            {
                if (hit.collider.name == "home")
                {
                    print("left");
                    SceneManager.LoadScene("Menu");
                }
            }
        }
        if (Input.GetMouseButtonUp(0) && InsufficientCoinInShop._noCoinOn == true)
        {
            secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

            // Normalizing makes the ±0.5 bounds test direction only. A drag of (100, 20) pixels
            // becomes about (0.98, 0.20) and counts as a right swipe. A tap with no movement stays
            // (0, 0) and matches no branch.
            currentSwipe.Normalize();

            if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
            {
                Debug.Log("up swipe");
            }
            if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
            {
                Debug.Log("down swipe");
            }
            if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
            {
                Debug.Log("left swipe");
                // The step is added to the object's current angle, not to the target, so a swipe
                // made mid-turn starts from where the object is.
                _rot = Quaternion.Euler(new Vector3(0, transform.localEulerAngles.y + 32.73f, 0));
            }
            if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
            {
                Debug.Log("right swipe");
                _rot = Quaternion.Euler(new Vector3(0, transform.localEulerAngles.y - 32.73f, 0));
            }

        }
        // Runs every frame. At 60 fps the factor is about 0.33, so each frame covers a third of
        // the remaining angle. Quaternion.Lerp clamps a factor above 1.
        transform.rotation = Quaternion.Lerp(transform.rotation, _rot, Time.deltaTime * 20);

    }
}
