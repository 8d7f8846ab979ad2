using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RenteVio.Internal.GameState;
using Xunit;

// The state hub, the frame time and the screen are static, as in the engine: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the engine's part for the tests: sets serialized fields and starts state machines.
/// </summary>
static class Engine
{
    public static void Serialize(object target, string field, object value)
    {
        Type type = target.GetType();
        while (type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic) == null)
            type = type.BaseType;
        type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    public static State NewState(string name, List<string> log) =>
        new State { name = name, stateBehaviours = new List<IStateBehaviour> { new Recorder(log) } };

    public static StateTransition Move(State from, State to, params IStateMachineTransitionCompare[] conditions) =>
        new StateTransition { startState = from, endState = to, transitionConditions = conditions.ToList() };

    public static StateMachineManager Started(params StateTransition[] transitions)
    {
        StateMachineDescription description = new StateMachineDescription();
        Serialize(description, "_stateTransitions", transitions.ToList());
        StateMachineManager manager = new StateMachineManager { description = description };
        manager.SendMessage("Start");
        return manager;
    }
}

/// <summary>
/// A behaviour that logs each hook with the state it runs in.
/// </summary>
class Recorder : IStateBehaviour
{
    private readonly List<string> _log;
    public Recorder(List<string> log) => _log = log;
    public string Name => "Recorder";
    public void OnEnterState(IStateBehaviour parentState) => _log.Add("enter " + parentState.Name);
    public void OnExitState(IStateBehaviour parentState) => _log.Add("exit " + parentState.Name);
    public void OnUpdateState(IStateBehaviour parentState) => _log.Add("update " + parentState.Name);
    public void OnFixedUpdate(IStateBehaviour parentState) => _log.Add("fixed " + parentState.Name);
}

/// <summary>
/// A condition as a game would hand it in.
/// </summary>
class Condition : ConditionData
{
    public bool automatic;
    public bool passes;
    public int initialized;
    public override bool Value => passes;
    public override void Initialize() => initialized++;
    public override bool isAutomatic => automatic;
    public override bool CheckCondition() => passes;
}
