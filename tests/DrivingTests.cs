/*
 * Plays the truck of a level through the host's commands (clicks, pointer presses and drags, keys,
 * tilt, a forced speed, waits) and checks what the scripts set: wheel motor, brake and steer
 * values, the gear and its dot, and engine pitch. Values are read only after a wait, so the player
 * loop has run since the inputs changed.
 */
using UnityEngine;
using Xunit;

public class DrivingTests : GameTest
{
    [Fact]
    public void AcceleratorAndBrakeAreWiredHalfASecondAfterTheCardCloses()
    {
        StartLevel(2);
        CarDriver car = Truck(2);
        // The gear click puts the truck in the forward gear, which gives 300 with the pedal down
        // in the gear test, so the 0 here is only because the pedals are not yet wired.
        Play("click MainCamera ReverseClick", "down Accelerator", "wait 0.02", "up Accelerator");
        Assert.Equal(0, car.RearLeftWheel.motorTorque);
        Play("wait 0.5", "down Accelerator", "wait 0.02");
        Assert.Equal(300, car.RearLeftWheel.motorTorque);
        Assert.Equal(0, car.FrontRightWheel.brakeTorque);
        Play("up Accelerator", "down Brake", "wait 0.02");
        Assert.Equal(0, car.RearLeftWheel.motorTorque);
        Assert.Equal(50, car.FrontRightWheel.brakeTorque);
        Play("up Brake", "wait 0.02");
        Assert.Equal(30, car.FrontRightWheel.brakeTorque);
    }

    [Fact]
    public void GearButtonCyclesNeutralForwardNeutralReverseWithItsDot()
    {
        StartDriving(2);
        CarDriver car = Truck(2);
        // Entry i is the state after i+1 clicks: rev 1 drives (300, dot at -0.25), rev 2 and rev 0
        // are neutral (0, dot at 0.5) and rev 3 reverses at half torque (-150, dot at 1.22), so
        // the fourth click is back where it began.
        int[] gears = { 1, 2, 3, 0 };
        float[] dots = { -0.25f, 0.5f, 1.22f, 0.5f };
        float[] torques = { 300, 0, -150, 0 };
        for (int i = 0; i < 4; i++)
        {
            Play("click MainCamera ReverseClick", "down Accelerator", "wait 0.02", "up Accelerator");
            Assert.Equal(gears[i], car.rev);
            Assert.Equal(dots[i], car.ReverseDot.rectTransform.pivot.y);
            Assert.Equal(torques[i], car.RearRightWheel.motorTorque);
        }
    }

    [Fact]
    public void ArrowKeysAndSideButtonsInModeTwoAndTiltInModeOneSteer()
    {
        PlayerPrefs.SetInt("Controller", 2);
        StartLevel(2);
        CarDriver car = Truck(2);
        // In this mode the up arrow drives at 300 with no gear click and no 0.5 s wait, unlike the
        // pedal in the first test.
        Play("key up", "key left", "wait 0.02");
        Assert.Equal(300, car.RearLeftWheel.motorTorque);
        Assert.Equal(-30, car.FrontLeftWheel.steerAngle);
        Play("unkey up", "unkey left", "click Snow_Plow_3 touchDownRight", "wait 0.02");
        Assert.Equal(30, car.FrontRightWheel.steerAngle);
        Play("click Snow_Plow_3 touchUpRight", "key down", "wait 0.02");
        Assert.Equal(0, car.FrontRightWheel.steerAngle);
        Assert.Equal(-150, car.RearLeftWheel.motorTorque);
        PlayerPrefs.SetInt("Controller", 1);
        // Controller is switched mid-level and the tilt steers two frames later, so it is read
        // while driving; a tilt of 0.5 should give 25, short of the 30 from keys.
        Play("unkey down", "tilt 0.5", "wait 0.04");
        Assert.Equal(25, car.FrontLeftWheel.steerAngle);
    }

    [Fact]
    public void NoDriveTorqueAboveTopSpeed()
    {
        StartLevel(2);
        CarDriver car = Truck(2);
        Play("speed Snow_Plow_3 90", "key up", "wait 0.02");
        Assert.Equal(0, car.RearLeftWheel.motorTorque);
        Assert.Equal(30, car.RearLeftWheel.brakeTorque);
        Play("speed Snow_Plow_3 80", "wait 0.02");
        Assert.Equal(300, car.RearLeftWheel.motorTorque);
    }

    [Fact]
    public void DraggingTheWheelSteersTheTruckAndLettingGoStraightensIt()
    {
        StartLevel(2);
        Play("click MainCamera RestartClick", "click MainCamera TaskCancelClick");
        CarDriver car = Truck(2);
        Play("down Steering 150 250", "drag Steering 250 150", "wait 0.02");
        Assert.Equal(13.5f, car.FrontLeftWheel.steerAngle, 3);
        Assert.True(car.rightCheck && !car.leftCheck);
        Play("drag Steering 150 250", "drag Steering 50 150", "wait 0.02");
        Assert.Equal(-13.5f, car.FrontRightWheel.steerAngle, 3);
        Assert.True(car.leftCheck && !car.rightCheck);
        Play("up Steering", "wait 0.5");
        Assert.Equal(0, car.FrontLeftWheel.steerAngle);
        Assert.False(car.leftCheck || car.rightCheck);
    }

    [Fact]
    public void EnginePitchRisesWithSpeedAndTheCarsOnlyWhileAccelerating()
    {
        StartLevel(3);
        BGSound sound = Get<BGSound>("forSound");
        // 90 is 3.6 times the set speed of 25; the second pitch stays at 1 until IsACCELARATING is
        // set.
        Play("speed Snow_Plow_7 25", "wait 0.06");
        Assert.Equal(90, sound.CurentSpeed);
        Assert.Equal(1.3f, sound.CarEngine.pitch, 3);
        Assert.Equal(1f, sound.CarEngineSound.pitch);
        sound.IsACCELARATING = true;
        Play("wait 0.02");
        Assert.Equal(1.3f, sound.CarEngineSound.pitch, 3);
        Play("speed Snow_Plow_7 0", "wait 0.06");
        Assert.Equal(1f, sound.CarEngine.pitch);
    }
}
