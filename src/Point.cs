/*
 * Keeps a score that grows by ten per AddPoint call and shows it in a UI text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Point : MonoBehaviour
{
    public Text showPoint;
    public int point;
    public static Point instance;

    void Awake()
    {
        // Only the first Point to wake becomes the shared instance.
        if(Point.instance == null)
        {
            Point.instance = this;
        }
    }

    void Start()
    {

    }

   public void AddPoint()
    {
        this.point += 10;
        showPoint.text = point.ToString(); 
    }
}
