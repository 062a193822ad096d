// The start, doing the engine's part: builds each scene's objects (build order 0 menu, 1 solo, 2 multiplayer),
// then reads a frame a line: a KeyCode name is a key held, any other word a message to the scene's objects.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Current scene's objects in adding order; Load replaces it.
    /// </summary>
    public static List<GameObject> scene = new();

    public static void Main()
    {
        // Quit is checked before each read, so lines after it stay unread.
        Load(0);
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null) Frame(line);
    }

    public static void Frame(string line)
    {
        (Input.last, Input.held) = (Input.held, new());
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            if (Enum.TryParse(word, out KeyCode key)) Input.held.Add(key); else Send(word);
        Send("Update");
        Send("FixedUpdate");
        // A load requested this frame waits until after both updates, so the report lists the new
        // scene.
        if (SceneManager.requested != SceneManager.loaded) Load(SceneManager.requested);
        // Each object with a Rigidbody must also have a Car_Color, as Car gives it.
        foreach (var o in scene)
            if (o.GetComponent<Rigidbody>() is Rigidbody rb)
                Console.WriteLine($"{o.name}: speed {rb.linearVelocity.magnitude:0.##}, turn {rb.angularVelocity.y:0.##}, {(o.GetComponent<Car_Color>().red.activeSelf ? "red" : "blue")}");
    }

    static void Load(int buildIndex)
    {
        SceneManager.loaded = SceneManager.requested = buildIndex;
        scene = new();
        Console.WriteLine($"Scene {buildIndex}");
        if (buildIndex == 0) Add("Menu").AddComponent<MainMenu_Script>();
        if (buildIndex == 1)
        {
            var solo = Car("Car").AddComponent<Car_Movement_Solo>();
            (solo.rb, solo.Force, solo.MaxSpeed, solo.LessSpeed, solo.TurnRate) = (solo.GetComponent<Rigidbody>(), 2000, 40, -1000, 50);
        }
        if (buildIndex == 2)
        {
            // The local car comes first and is named Car; tests find cars by these names.
            foreach (var isMe in new[] { true, false })
            {
                var car = Car(isMe ? "Car" : "Other car");
                car.AddComponent<Alteruna.Avatar>().IsMe = isMe;
                var move = car.AddComponent<Car_Movement>();
                (move.rb, move.Force, move.LessSpeed, move.TurnRate, move.GravityScale) = (car.GetComponent<Rigidbody>(), 2000, -1000, 50, 1);
            }
            // Canvas_Script.Quit needs this scene two after the menu.
            Add("Canvas").AddComponent<Canvas_Script>();
        }
        Send("Start");
    }

    static GameObject Add(string name) { scene.Add(new GameObject(name)); return scene[^1]; }

    static GameObject Car(string name)
    {
        var car = Add(name);
        car.AddComponent<Rigidbody>();
        car.AddComponent<Collider>();
        var color = car.AddComponent<Car_Color>();
        (color.red, color.blue) = (new GameObject("red"), new GameObject("blue"));
        color.blue.SetActive(false);
        return car;
    }

    /// <summary>
    /// Each object passes the message to its components in the order they were added.
    /// </summary>
    static void Send(string message) => scene.ForEach(o => o.SendMessage(message));
}
