// The start: does the engine's part (creates the assets and components, sets their serialized fields as the
// serializer would, sends the engine's messages) and prints what the three parts answer.
using System;
using System.Collections.Generic;
using System.Reflection;
using RenteVio.Internal.DataBank.BasicTypes;
using RenteVio.Internal.GameState;
using RenteVio.Internal.Utilities;
using UnityEngine;
using UnityEngine.Events;

// State machine: Idle -> Walk -> Run, with listeners on Walk and on the move from Walk to Run.
State idle = new State { name = "Idle", stateBehaviours = new List<IStateBehaviour>() };
State walk = new State { name = "Walk", stateBehaviours = new List<IStateBehaviour>() };
State run = new State { name = "Run", stateBehaviours = new List<IStateBehaviour>() };
StateMachineDescription description = new StateMachineDescription { name = "Locomotion" };
Serialize(description, "_stateTransitions", new List<StateTransition>
{
    new StateTransition { startState = idle, endState = walk, transitionConditions = new List<IStateMachineTransitionCompare>() },
    new StateTransition { startState = walk, endState = run, transitionConditions = new List<IStateMachineTransitionCompare>() }
});
Serialize(description, "_startingState", idle);
StateMachineManager manager = new StateMachineManager { description = description };
StateEventListener walkListener = new StateEventListener
{
    state = walk,
    onEnterState = Printing<UnityEvent>("Walk entered"),
    onExitState = Printing<UnityEvent>("Walk exited"),
    onUpdateState = Printing<UnityEvent>("Walk updated"),
    onFixedUpdateState = Printing<UnityEvent>("Walk fixed-updated")
};
StateTransitionListener walkToRun = new StateTransitionListener
{
    stateMachine = description, startState = walk, endState = run, onTransition = Printing<TransitionEvent>("Walk -> Run")
};
walkListener.SendMessage("OnEnable");
walkToRun.SendMessage("OnEnable");
manager.SendMessage("Start");
description.StartTransition(idle);
for (int frame = 0; frame < 2; frame++)
{
    manager.SendMessage("Update");
    manager.SendMessage("FixedUpdate");
}
description.StartTransition(walk);
manager.SendMessage("Update");
Console.WriteLine($"Current state: {manager.Runner.CurrentState.Name}");

// Data bank: a Vector3Event raised into an enabled listener.
Vector3Event vectorEvent = new Vector3Event { name = "Position" };
Vector3EventListener vectorListener = new Vector3EventListener
{
    listenedEvent = vectorEvent,
    OnInvoked = new Vector3UnityEvent(),
    OnInvokedWithX = new FloatUnityEvent(),
    OnInvokedWithY = new FloatUnityEvent(),
    OnInvokedWithZ = new FloatUnityEvent()
};
vectorListener.OnInvoked.AddListener(v => Console.WriteLine($"Vector ({v.x}, {v.y}, {v.z})"));
vectorListener.OnInvokedWithX.AddListener(x => Console.WriteLine($"x {x}"));
vectorListener.OnInvokedWithY.AddListener(y => Console.WriteLine($"y {y}"));
vectorListener.OnInvokedWithZ.AddListener(z => Console.WriteLine($"z {z}"));
vectorListener.SendMessage("OnEnable");
vectorEvent.raise(new Vector3(1f, 2f, 3f));

// Tween: 0 to 10 over one second at four frames a second.
Time.deltaTime = 0.25f;
new MonoBehaviour().StartCoroutine(Tween.FloatTween(0f, 10f, 1f,
    v => Console.WriteLine($"Tween {v}"), v => Console.WriteLine($"Tween over at {v}")));

static void Serialize(object target, string field, object value) =>
    target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

static T Printing<T>(string text) where T : UnityEvent, new()
{
    T unityEvent = new T();
    unityEvent.AddListener(() => Console.WriteLine(text));
    return unityEvent;
}
