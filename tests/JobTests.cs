/*
 * Runs Main over a script of input lines with the console redirected and returns what was printed;
 * the tests then inspect the static scene list and active scene left behind. Main loads the menu
 * first, so every run starts there with a new object list, and Program.Frame continues a finished
 * run frame by frame.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class JobTests
{
    static string Run(string input)
    {
        // A quit set by an earlier run would otherwise stop Main before its first line.
        Application.quit = false;
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(input));
        Program.Main();
        return output.ToString();
    }

    /// <summary>
    /// First throws when no object has the name.
    /// </summary>
    static Rigidbody Car(string name = "Car") => Program.scene.First(o => o.name == name).GetComponent<Rigidbody>();
    static int Scene => SceneManager.GetActiveScene().buildIndex;

    [Fact]
    public void MenuStartsEachMode()
    {
        Run("Solo");
        Assert.Equal(1, Scene);
        Run("Multipalyer");
        Assert.Equal(2, Scene);
    }

    [Fact]
    public void DesktopEndsTheProgram()
    {
        // Scene 0 is expected because the loop stops after Desktop and never reads Solo.
        Run("Desktop\nSolo");
        Assert.Equal(0, Scene);
    }

    [Fact]
    public void CanvasQuitGoesBackToTheMenu()
    {
        Run("Multipalyer\nQuit");
        Assert.Equal(0, Scene);
    }

    [Fact]
    public void KeysAndButtonsKeepOneModelActive()
    {
        Run("Solo\nB");
        var color = Car().GetComponent<Car_Color>();
        Assert.Equal((false, true), (color.red.activeSelf, color.blue.activeSelf));
        Program.Frame("Red");
        Program.Frame("Blue");
        Program.Frame("B R");
        Assert.Equal((true, false), (color.red.activeSelf, color.blue.activeSelf));
    }

    [Fact]
    public void SoloArrowsPushBrakeAndTurn()
    {
        Run("Solo\nUpArrow\nUpArrow\nDownArrow RightArrow");
        Assert.Equal(1.2, Car().linearVelocity.z, 3);
        Assert.Equal(1, Car().angularVelocity.y, 3);
    }

    [Fact]
    public void OnlyTheLocalCarTakesKeysAndEveryCarFalls()
    {
        Run("Multipalyer\nUpArrow RightArrow");
        Vector3 me = Car().linearVelocity, other = Car("Other car").linearVelocity;
        Assert.Equal(0.8, me.z, 3);
        Assert.Equal(1, Car().angularVelocity.y, 3);
        Assert.Equal(0, other.z);
        // One frame's fall: Physics.gravity.y times Time.deltaTime, -9.81 × 0.02.
        Assert.Equal(-0.1962, other.y, 3);
        Assert.Equal(me.y, other.y);
        Assert.Equal(0, Car("Other car").angularVelocity.y);
    }

    [Theory]
    [InlineData("Solo")]
    [InlineData("Multipalyer")]
    public void AtTheCapOnlyTheForwardPushIsSkipped(string mode)
    {
        // Sixty UpArrow lines bring the car to its cap before the checks.
        Run(mode + string.Concat(Enumerable.Repeat("\nUpArrow", 60)));
        var z = Car().linearVelocity.z;
        Program.Frame("UpArrow LeftArrow");
        Assert.Equal(z, Car().linearVelocity.z);
        Assert.Equal(-1, Car().angularVelocity.y, 3);
        Program.Frame("UpArrow DownArrow");
        Assert.Equal(z - 0.4, Car().linearVelocity.z, 3);
    }

    [Fact]
    public void CollisionLogsTheCarsCollider()
    {
        // Component.ToString gives the object name and the full type name.
        Assert.Contains("Car (UnityEngine.Collider)", Run("Multipalyer\nOnCollisionEnter"));
    }
}
