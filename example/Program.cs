// The start: it does the host's part, as Unity's scene and inspector would. It builds the scene in code
// with the scripts of src/, then runs one frame for each line of standard input and prints what it left.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static GameObject vova, ogre, stone;

    public static void Main()
    {
        Build();
        string line;
        while ((line = Console.ReadLine()) != null) Console.WriteLine(Frame(line));
    }

    public static void Build()
    {
        vova = Make("vova", 0, -5, 1);
        ogre = Make("ogre", 5, -5, 2);
        var bat = Make("bat", 0, 3, 3);
        var camera = Make("camera", 0, 0, 0);
        var lamp = Make("lamp", 0, 0, 0);
        var obj = Make("obj", 0, 0, 0);
        var obj1 = Make("obj1", 0, 0, 0);
        stone = Make("stone", 0, 0, 0);

        var weapon = Make("fire", 0, 0, 0);
        weapon.AddComponent<fire>().vova = vova;
        var scale = vova.AddComponent<Scale>();
        scale.weapon = weapon;
        var player = vova.AddComponent<enemy>();
        player.bat = bat;
        player.ogre = ogre;
        player.rb = vova.AddComponent<Rigidbody2D>();

        ogre.tag = "Respawn";
        ogre.AddComponent<ogre>().vova = vova;
        ogre.AddComponent<Collider2D>();
        bat.tag = "Respawn";
        bat.AddComponent<batman>();
        camera.AddComponent<camera>().gg = vova;
        lamp.AddComponent<Light>();
        var light = lamp.AddComponent<script>();
        light.obj = obj;
        light.obj1 = obj1;
        stone.AddComponent<stone>().objects = Enumerable.Range(0, 10).Select(n => Make("item" + n, 0, 0, 0)).ToArray();

        Engine.Load(vova, ogre, bat, camera, lamp, obj, obj1, stone);
    }

    static GameObject Make(string name, float x, float y, float z)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    // One frame: the keys held in it (A, D, E, R, W), then the events `click`, `hit` and `burn`.
    public static string Frame(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Engine.Frame(Enum.GetValues<KeyCode>().Where(k => words.Contains(k.ToString())));
        if (words.Contains("click")) stone.SendMessage("OnMouseDown");
        if (words.Contains("hit") && Engine.live.Contains(ogre))
            vova.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = ogre });
        if (words.Contains("burn"))
            foreach (var g in Engine.live.ToArray())
                if (g.GetComponent<fire>() != null && Engine.live.Contains(ogre))
                    g.SendMessage("OnTriggerStay2D", ogre.GetComponent<Collider2D>());

        var v = vova.GetComponent<Rigidbody2D>().velocity;
        return string.Join("; ", Engine.live.Select(Show)) + $"; velocity {v.x:0.##},{v.y:0.##}";
    }

    static string Show(GameObject g)
    {
        var p = g.transform.position;
        return $"{g.name}{(g.transform.localScale.x < 0 ? "*" : "")} {p.x:0.##},{p.y:0.##},{p.z:0.##}";
    }
}
