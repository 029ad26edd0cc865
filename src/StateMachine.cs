/*
 * Keeps named states and switches between them: ChangeState exits the current state, stores the
 * return code, then enters the next, so each side is handed the other. The first change has no
 * previous state, so only EnterState runs, with null. States must be added before a change names
 * them.
 */
using System.Collections.Generic;

public class StateMachine
{
    public class State
    {
        public StateMachine stateMachine { get; internal set; }

        public virtual void AddedToStateMachine(StateMachine stateMachine)
        {
        }

        public virtual void RemovedFromStateMachine()
        {
        }

        public virtual void EnterState(State previousState)
        {
        }

        public virtual void ExitState(State nextState)
        {
        }
    }

    private readonly Dictionary<string, State> states = new Dictionary<string, State>();

    public State currentState { get; private set; }

    // The return code the current state was entered with
    public int returnCode { get; private set; }

    public void AddState(string name, State state)
    {
        // Adding under a name already taken replaces the entry but calls nothing on the old state.
        states[name] = state;
        state.stateMachine = this;
        state.AddedToStateMachine(this);
    }

    public void ChangeState(string name, int newReturnCode)
    {
        var previousState = currentState;
        // An unknown name throws KeyNotFoundException here, before any state is exited.
        var nextState = states[name];

        if (previousState != null)
            previousState.ExitState(nextState);

        returnCode = newReturnCode;
        currentState = nextState;
        nextState.EnterState(previousState);
    }
}
