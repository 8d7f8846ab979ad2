/*
 * Exercises the state machine from the outside. States fire their behaviours after the static
 * StateBehaviour events, and nested states forward to the state they wrap. StartTransition takes
 * the first transition out of a given state, Update follows automatic transitions, and listener
 * components react only to their own state or transition pair. The Engine helpers build logging
 * states, wired transitions and started managers, and set serialized fields by name.
 * StateBehaviour's static events are shared by every test, so each test that subscribes removes
 * its handler before asserting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenteVio.Internal.DataBank;
using RenteVio.Internal.GameState;
using RenteVio.Internal.GameState.StateBehaviours;
using UnityEngine.Events;
using Xunit;
using Event = RenteVio.Internal.DataBank.Event;

public class GameStateTests
{
    /// <summary>
    /// Adds nothing; exists only because ConditionData needs a concrete bank type.
    /// </summary>
    class IntBank : DataBankTyped<int>
    {
    }

    class IntCondition : ConditionData<IntBank, int>
    {
        public override bool isAutomatic => false;
        /// <summary>
        /// Passes only when Compare is positive, e.g. data 5 against a local 3.
        /// </summary>
        public override bool CheckCondition() => Compare > 0;
    }

    /// <summary>
    /// The handler ignores the raised value and logs only the fixed text.
    /// </summary>
    static Event Logging(List<string> log, string text)
    {
        Event raised = new Event();
        raised.onRaise += value => log.Add(text);
        return raised;
    }

    /// <summary>
    /// The new() and UnityEvent constraints let one helper build both plain UnityEvents and
    /// TransitionEvents.
    /// </summary>
    static T Logging<T>(List<string> log, string text) where T : UnityEvent, new()
    {
        T unityEvent = new T();
        unityEvent.AddListener(() => log.Add(text));
        return unityEvent;
    }

    [Fact]
    public void EventBehaviourRaisesItsEventsAfterTheGlobalOne()
    {
        List<string> log = new List<string>();
        EventStateBehaviour events = new EventStateBehaviour
        {
            onEnter = Logging(log, "enter"), onUpdate = Logging(log, "update"),
            onFixedUpdate = Logging(log, "fixed"), onExit = Logging(log, "exit")
        };
        // The null entry and the event behaviour with no events set must be skipped without adding
        // to the log.
        State state = new State { stateBehaviours = new List<IStateBehaviour> { null, events, new EventStateBehaviour() } };
        Action global = () => log.Add("global");
        StateBehaviour.onEnterState += global;

        state.OnEnterState(null);
        state.OnUpdateState(null);
        state.OnFixedUpdate(null);
        state.OnExitState(null);
        // Unsubscribes before the assertion, so a failure cannot leave the handler on the shared
        // static event.
        StateBehaviour.onEnterState -= global;

        Assert.Equal(new[] { "global", "enter", "update", "fixed", "exit" }, log);
    }

    [Fact]
    public void NestedStateForwardsToTheWrappedState()
    {
        List<string> log = new List<string>();
        State inner = Engine.NewState("Inner", log);
        // The second NestedState wraps nothing, and it must not break enter, update, fixed update
        // or exit.
        State outer = new State { name = "Outer", stateBehaviours = new List<IStateBehaviour> { new NestedState { state = inner }, new NestedState() } };

        outer.OnEnterState(null);
        // Entering the outer state makes the wrapped state, not the outer one, the current state.
        Assert.Same(inner, StateBehaviour.CurrentState);
        outer.OnUpdateState(null);
        outer.OnFixedUpdate(null);
        outer.OnExitState(null);

        Assert.Equal(new[] { "enter Inner", "update Inner", "fixed Inner", "exit Inner" }, log);
        Assert.Null(new NestedState().Name);
    }

    [Fact]
    public void StartTransitionEntersTheEndOfTheFirstTransitionFromTheGivenState()
    {
        List<string> log = new List<string>();
        State a = Engine.NewState("A", log), b = Engine.NewState("B", log), c = Engine.NewState("C", log);
        // B has two outgoing transitions, to C and back to A, so the test can show that the first
        // one listed wins.
        StateMachineManager manager = Engine.Started(Engine.Move(a, b), Engine.Move(b, c), Engine.Move(b, a));
        Action<StateTransition> onTransition = transition => log.Add($"{transition.startState.name}->{transition.endState.name}");
        StateBehaviour.onTransition += onTransition;

        // A was never entered, so the expected log holds no exit for A. The transition callback
        // fires before B is entered.
        manager.description.StartTransition(a);
        manager.description.StartTransition(b);
        // C has no outgoing transition, so this call must change nothing and log nothing.
        manager.description.StartTransition(c);
        StateBehaviour.onTransition -= onTransition;

        // For B->C the transition callback comes before the exit of B, which comes before the
        // enter of C.
        Assert.Equal(new[] { "A->B", "enter B", "B->C", "exit B", "enter C" }, log);
        Assert.Same(c, manager.Runner.CurrentState);
    }

    [Fact]
    public void UpdateTakesAutomaticTransitionsWhoseAutomaticConditionsAllPass()
    {
        List<string> log = new List<string>();
        State start = Engine.NewState("Start", log), a = Engine.NewState("A", log), b = Engine.NewState("B", log);
        Condition passing = new Condition { automatic = true, passes = true };
        Condition failing = new Condition { automatic = true };
        Condition manual = new Condition();
        StateTransition toManual = Engine.Move(a, start, manual), toEmpty = Engine.Move(a, start);
        // A->B mixes a passing and a failing automatic condition with a manual one. The two
        // A->Start transitions have no automatic condition.
        StateMachineManager manager = Engine.Started(Engine.Move(start, a), Engine.Move(a, b, passing, failing, manual),
            toManual, toEmpty, Engine.Move(b, b, passing));
        manager.description.StartTransition(start);
        // Only the transitions out of A with no automatic condition count as manual ones.
        Assert.Equal(new[] { toManual, toEmpty }, manager.Runner.GetAvailableManualTransitions);
        // By now the machine has initialized each condition exactly once.
        Assert.Equal(1, failing.initialized);

        log.Clear();
        manager.SendMessage("Update");
        manager.SendMessage("FixedUpdate");
        failing.passes = true;
        // Now both automatic conditions on A->B pass, so this Update leaves A even though the
        // manual condition still fails. The expected log shows no exit or enter for the passing
        // B->B transition.
        manager.SendMessage("Update");
        manager.SendMessage("Update");

        Assert.Equal(new[] { "update A", "fixed A", "exit A", "enter B", "update B", "update B" }, log);
    }

    [Fact]
    public void StateEventListenerFollowsItsOwnStateWhileEnabled()
    {
        List<string> log = new List<string>();
        // The states log to throwaway lists, so the log holds only what the listener itself
        // raises.
        State start = Engine.NewState("Start", new List<string>()), a = Engine.NewState("A", new List<string>()), b = Engine.NewState("B", new List<string>());
        StateMachineManager manager = Engine.Started(Engine.Move(start, a), Engine.Move(a, b));
        StateEventListener listener = new StateEventListener
        {
            state = a,
            onEnterState = Logging<UnityEvent>(log, "enter"), onExitState = Logging<UnityEvent>(log, "exit"),
            onUpdateState = Logging<UnityEvent>(log, "update"), onFixedUpdateState = Logging<UnityEvent>(log, "fixed")
        };
        listener.SendMessage("OnEnable");

        manager.description.StartTransition(start);
        manager.SendMessage("Update");
        manager.SendMessage("FixedUpdate");
        // Leaving A gives the listener's exit. The Update that follows runs on B, which is not its
        // state, so nothing is logged.
        manager.description.StartTransition(a);
        manager.SendMessage("Update");
        listener.SendMessage("OnDisable");
        // After OnDisable, A is entered, updated and left again without adding anything.
        manager.description.StartTransition(start);
        manager.SendMessage("Update");
        manager.SendMessage("FixedUpdate");
        manager.description.StartTransition(a);

        Assert.Equal(new[] { "enter", "update", "fixed", "exit" }, log);
    }

    [Fact]
    public void StateTransitionListenerFiresForItsExactPairOnly()
    {
        List<string> log = new List<string>();
        State start = Engine.NewState("Start", log), a = Engine.NewState("A", log), b = Engine.NewState("B", log);
        StateMachineManager manager = Engine.Started(Engine.Move(start, a), Engine.Move(a, b));
        StateTransitionListener exact = new StateTransitionListener { startState = a, endState = b, onTransition = Logging<TransitionEvent>(log, "A->B") };
        // No single transition runs from Start to B, so this listener must never fire, even though
        // the machine passes through Start and ends in B.
        StateTransitionListener mixed = new StateTransitionListener { startState = start, endState = b, onTransition = Logging<TransitionEvent>(log, "Start->B") };
        exact.SendMessage("OnEnable");
        mixed.SendMessage("OnEnable");

        manager.description.StartTransition(start);
        manager.description.StartTransition(a);
        exact.SendMessage("OnDisable");
        mixed.SendMessage("OnDisable");

        // The pair callback fires between entering A and exiting A.
        Assert.Equal(new[] { "enter A", "A->B", "exit A", "enter B" }, log);
    }

    [Fact]
    public void TransitionsAndConditionsFollowTheirRules()
    {
        // A StateTransition made with new does not transition. One from Engine.Move with no
        // conditions does, and one with a failing condition does not, even alongside a passing
        // one.
        Assert.False(new StateTransition().ShouldTransition);
        Assert.True(Engine.Move(null, null).ShouldTransition);
        Assert.False(Engine.Move(null, null, new Condition { passes = true }, new Condition()).ShouldTransition);

        Condition condition = new Condition();
        StateTransition transition = Engine.Move(null, null, null, condition);
        // Initialize drops the null entry and initializes the remaining condition once.
        transition.Initialize();
        Assert.Equal(new[] { condition }, transition.transitionConditions);
        Assert.Equal(1, condition.initialized);

        IntCondition compare = new IntCondition();
        Engine.Serialize(compare, "m_Data", new IntBank { Value = 5 });
        Engine.Serialize(compare, "m_ComparedData", new IntBank { Value = 7 });
        Engine.Serialize(compare, "m_ComparedLocal", 3);
        // The condition compares its data 5 with the compared bank's 7, so Compare is negative.
        Assert.True(compare.Compare < 0);
        Engine.Serialize(compare, "m_compareLocal", true);
        // With m_compareLocal set, it compares against the local 3 instead, so Compare turns
        // positive.
        Assert.True(compare.Compare > 0);
        Assert.True(compare.CheckCondition());
        // The test expects Value to stay false even though CheckCondition passes.
        Assert.False(compare.Value);
    }

    [Fact]
    public void StatesAreBothEndsOfEveryTransitionOnce()
    {
        State a = new State(), b = new State(), c = new State();
        StateMachineManager manager = Engine.Started(Engine.Move(a, b), Engine.Move(b, c), Engine.Move(b, a));
        // B ends three transitions and A two, yet each state appears once in the set.
        Assert.Equal(new HashSet<IStateBehaviour> { a, b, c }, manager.description.States);
    }
}
