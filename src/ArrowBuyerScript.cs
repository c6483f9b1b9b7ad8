/*
 * Each frame, a left click that hits this object's own collider spawns confPbj at a fixed point
 * and, depending on whether the grandparent is named Arrow1, Arrow2 or Arrow3, takes coins from
 * and adds arrows to the PlayerPrefs keys CoinsPref and purchasedArrow. Afterwards, in the same
 * frame, the button is enabled or dimmed and disabled by comparing CoinsPref with that
 * grandparent's price. Both steps assume the object has a parent and grandparent, a Collider and a
 * SpriteRenderer.
 */
using UnityEngine;

public class ArrowBuyerScript : MonoBehaviour
{
    /// <summary>
    /// Prefab created at (0, 1.2, -7) on every click that hits this button.
    /// </summary>
    public GameObject confPbj;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetMouseButtonDown(0))
        {
            Ray rayCast = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Only this object's collider is tested, up to 100 units along the ray.
            if (this.gameObject.GetComponent<Collider>().Raycast(rayCast, out hit, 100))
            {
                Instantiate(confPbj, new Vector3(0f, 1.2f, -7f), Quaternion.identity);
                print("Btn Parent Name  " + this.gameObject.transform.parent.name);
                // A missing key reads as 0. Example: with 1000 coins, an Arrow1 click leaves 200
                // coins and adds 2 arrows, and the check below then disables the button because
                // 200 < 800.
                if (this.gameObject.transform.parent.parent.name == "Arrow1")
                {
                    PlayerPrefs.SetInt("CoinsPref", PlayerPrefs.GetInt("CoinsPref") - 800);
                    PlayerPrefs.SetInt("purchasedArrow", PlayerPrefs.GetInt("purchasedArrow") + 2);
                }
                else if (this.gameObject.transform.parent.parent.name == "Arrow2")
                {
                    PlayerPrefs.SetInt("CoinsPref", PlayerPrefs.GetInt("CoinsPref") - 1500);
                    PlayerPrefs.SetInt("purchasedArrow", PlayerPrefs.GetInt("purchasedArrow") + 4);
                }
                else if (this.gameObject.transform.parent.parent.name == "Arrow3")
                {
                    PlayerPrefs.SetInt("CoinsPref", PlayerPrefs.GetInt("CoinsPref") - 2000);
                    PlayerPrefs.SetInt("purchasedArrow", PlayerPrefs.GetInt("purchasedArrow") + 6);

                }

            }
        }

        // This runs every frame whether or not there was a click, so the button follows the
        // current balance. Any other grandparent name leaves the button as it is.
        if (this.gameObject.transform.parent.parent.name == "Arrow1")
        {
            if (PlayerPrefs.GetInt("CoinsPref") >= 800)
            {
                btnEnableFn(this.gameObject);
            }
            else
            {
                btnDisableFn(this.gameObject);
            }


        }
        else if (this.gameObject.transform.parent.parent.name == "Arrow2")
        {
            if (PlayerPrefs.GetInt("CoinsPref") >= 1500)
            {
                btnEnableFn(this.gameObject);
            }
            else
            {
                btnDisableFn(this.gameObject);
            }


        }
        else if (this.gameObject.transform.parent.parent.name == "Arrow3")
        {
            if (PlayerPrefs.GetInt("CoinsPref") >= 2000)
            {
                btnEnableFn(this.gameObject);
            }
            else
            {
                btnDisableFn(this.gameObject);
            }


        }



    }

    /// <summary>
    /// Turns clicks back on and sets alpha to 1 while keeping the sprite's RGB.
    /// </summary>
    public void btnEnableFn(GameObject btnObj)
    {
        btnObj.GetComponent<Collider>().enabled = true;
        btnObj.GetComponent<SpriteRenderer>().color = new Color(btnObj.GetComponent<SpriteRenderer>().color.r,
            btnObj.GetComponent<SpriteRenderer>().color.g,
            btnObj.GetComponent<SpriteRenderer>().color.b,
        1f);

    }
    /// <summary>
    /// Turning off the collider stops clicks, and alpha 0.5 dims the sprite without changing its
    /// colour.
    /// </summary>
    public void btnDisableFn(GameObject btnObj)
    {
        btnObj.GetComponent<Collider>().enabled = false;
        btnObj.GetComponent<SpriteRenderer>().color = new Color(btnObj.GetComponent<SpriteRenderer>().color.r,
            btnObj.GetComponent<SpriteRenderer>().color.g,
            btnObj.GetComponent<SpriteRenderer>().color.b,
        0.5f);
    }



}
