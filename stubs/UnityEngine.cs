// Stands in for Unity: only the members that src/ and example/ call.
namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);

    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public record struct Vector3(float x, float y, float z)
{
    public override string ToString() => $"({x}, {y}, {z})";
}

public record struct LayerMask(int value);

public enum Color { blue, red, yellow }

public enum KeyCode { Space }

public static class Input
{
    public static string keys = "";

    /// <summary>
    /// Ignores the axis name, which Unity reads; 'd' gives 1, else 'a' gives -1.
    /// </summary>
    public static float GetAxisRaw(string axis) => keys.Contains('d') ? 1 : keys.Contains('a') ? -1 : 0;

    /// <summary>
    /// Ignores the key and is true on every frame whose line has a space, unlike Unity's
    /// press-frame-only check.
    /// </summary>
    public static bool GetKeyDown(KeyCode key) => keys.Contains(' ');
}

public class Transform : List<Transform>
{
    public Vector3 position;
}

public class Component
{
    public static List<Component> all = new();
    public Transform transform;

    public Component() => all.Add(this);

    public T GetComponent<T>() where T : Component => all.OfType<T>().First(c => c.transform == transform);

    public void SendMessage(string name) => GetType().GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
}

public class MonoBehaviour : Component { }

public class SpriteRenderer : Component
{
    public Color color;
}

public class Collider2D : Component
{
    public int layer;
    public Vector2 offset, size;
}

public class Rigidbody2D : Component
{
    public Vector2 position, velocity;

    public void AddForce(Vector2 force) => velocity += force;
}

public static class Physics2D
{
    public static Collider2D OverlapCircle(Vector2 point, float radius, LayerMask mask) =>
        Component.all.OfType<Collider2D>().FirstOrDefault(c => (mask.value >> c.layer & 1) == 1
            && Math.Abs(point.x - c.offset.x) <= c.size.x / 2 + radius && Math.Abs(point.y - c.offset.y) <= c.size.y / 2 + radius);

    /// <summary>
    /// Applies no gravity, unlike Unity's simulation.
    /// </summary>
    public static void Simulate(float step)
    {
        foreach (var body in Component.all.OfType<Rigidbody2D>())
        {
            if (OverlapCircle(body.position + new Vector2(body.velocity.x * step, 0), 0, new LayerMask(-1)) != null)
            {
                body.velocity.x = 0;
            }
            if (OverlapCircle(body.position + new Vector2(0, body.velocity.y * step), 0, new LayerMask(-1)) != null)
            {
                body.velocity.y = 0;
            }
            body.position += new Vector2(body.velocity.x * step, body.velocity.y * step);
            body.transform.position = body.position;
        }
    }
}
