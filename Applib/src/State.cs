using System;
using System.Linq;

namespace Applets
{
    ///<summary>State object</summary>
    /// All classes in the AppLib that are part of the message state data inherit from this class. 
    /// different kind of messages have a different generic NumericBase so it is hard to put any data
    /// member in the generic State.
    public class State
    {
        /// <summary>New information flag</summary>
        /// Set this flag to true after a news message is received.
        public bool News = false;

        /// <summary>Communication time for validity check</summary>
        public DateTime DateTime = DateTime.Now.AddSeconds(-5);

        /// <summary>Set when the last update is more than 2s old</summary>
        public bool BroadCast {  get { return DateTime.AddSeconds(2.0) < DateTime.Now; } }

        /// <summary>Live flag</summary>
        public bool Live = false;

        /// <summary>Updates the values in state</summary>
        public virtual void Update() { Update(false); }

        /// <summary>Updates the values in state</summary>
        /// <param name="fake">set if data has been simulated</param>
        public virtual void Update(bool fake)
        {
            // A new State has a time stamp 5 s old, so BroadCast is true until the first Update.
            // After each Update it stays false for 2 s. A fake update still sets News but clears
            // Live.
            News = true;
            DateTime = DateTime.Now;
            Live = !fake;
        }

        /// <summary>Helper function for derived classes for deep copy</summary>
        /// <param name="st">Target for deep copy</param>
        protected void CloneElements(State st)
        {
            // Only the three base fields are copied here; a derived class must copy its own fields
            // itself.
            st.Live = Live;
            st.News = News;
            st.DateTime = DateTime;
        }

        /// <summary>Virtual clone function for derived classed</summary>
        /// For a derived class the virtual is overridden and returns the actual derived class
        protected virtual Object VirtualClone() 
        { 
            // A derived class that does not override VirtualClone gets back a plain State holding
            // only these three fields.
            State state = new State();
            CloneElements(state);
            return state;
        }

        /// <summary>Returns a copy of the state through VirtualClone</summary>
        public State Clone()
        {
            return (State) VirtualClone();
        }
    }
 }
