using UnityEngine;

public class followPlayer : MonoBehaviour
{
    public Transform player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Only x and y follow the player; z stays fixed at -10.
        transform.position = new Vector3(player.position.x, player.position.y, -10);
    }
}
