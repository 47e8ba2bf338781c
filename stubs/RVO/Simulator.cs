// Stand-in for the RVO crowd-avoidance library as the battle uses it (agents that carry their actor's type, instance id and side): each step an agent steers from its preferred velocity away from the agents it overlaps or is about to reach, and moves.
using System.Collections.Generic;
using SLGGame.RefData;

namespace RVO
{
    /// <summary>
    /// Which side an agent is on and whether it is a hero or a soldier.
    /// </summary>
    public enum AgentMask
    {
        none = 0,
        atkHero = 1,
        atkSoldier = 2,
        defHero = 4,
        defSoldier = 8,
    }

    /// <summary>
    /// A point or velocity on the battle plane (the logic's x and z).
    /// </summary>
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float _x, float _y)
        {
            x = _x;
            y = _y;
        }

        public float absSq() { return x * x + y * y; }
        public float abs() { return (float)System.Math.Sqrt(absSq()); }

        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator *(Vector2 a, float s) { return new Vector2(a.x * s, a.y * s); }
        public static Vector2 operator /(Vector2 a, float s) { return new Vector2(a.x / s, a.y / s); }
    }

    /// <summary>
    /// The battle's one crowd simulation. Agents are numbered in the order they are added and are
    /// also found by their actor's instance id.
    /// </summary>
    public class Simulator
    {
        private class Agent
        {
            public uint instanceId;
            public EnumActorType actorType;
            public AgentMask mask;
            public Vector2 position;
            public Vector2 prefVelocity;
            public Vector2 newVelocity;
            public float radius = 0.5f;
            public bool lowSensitive;
            public bool removed;
        }

        private static readonly Simulator _g_instance = new Simulator();
        public static Simulator Instance { get { return _g_instance; } }

        private readonly List<Agent> _m_agents = new List<Agent>();
        private readonly Dictionary<uint, int> _m_agentNoByInstance = new Dictionary<uint, int>();

        /// <summary>
        /// How far ahead, in seconds, an agent looks for the agents it would reach.
        /// </summary>
        public float timeHorizon = 1f;

        public int addAgent(EnumActorType _actorType, Vector2 _position, uint _instanceId, AgentMask _mask)
        {
            var agent = new Agent { instanceId = _instanceId, actorType = _actorType, mask = _mask, position = _position };
            _m_agents.Add(agent);
            _m_agentNoByInstance[_instanceId] = _m_agents.Count - 1;
            return _m_agents.Count - 1;
        }

        public void setAgentRadius(int _agentNo, float _radius)
        {
            _m_agents[_agentNo].radius = _radius;
        }

        /// <summary>
        /// A low sensitive agent gives way to heroes only and walks through the soldiers around it.
        /// </summary>
        public void SetAgentInLowSensitiveMode(uint _instanceId)
        {
            var agent = find(_instanceId);
            if (agent != null)
                agent.lowSensitive = true;
        }

        public bool hasAgent(uint _instanceId)
        {
            return find(_instanceId) != null;
        }

        public Vector2 getAgentPosition(uint _instanceId)
        {
            return find(_instanceId).position;
        }

        public void setAgentPosition(uint _instanceId, Vector2 _position)
        {
            find(_instanceId).position = _position;
        }

        /// <summary>
        /// The velocity the agent would take with nobody in its way; zero for an agent that stands.
        /// </summary>
        public void setAgentPrefVelocity(uint _instanceId, Vector2 _velocity)
        {
            find(_instanceId).prefVelocity = _velocity;
        }

        /// <summary>
        /// A removed agent no longer moves nor stands in anyone's way.
        /// </summary>
        public void removeAgent(uint _instanceId)
        {
            var agent = find(_instanceId);
            if (agent != null)
                agent.removed = true;
            _m_agentNoByInstance.Remove(_instanceId);
        }

        public void Clear()
        {
            _m_agents.Clear();
            _m_agentNoByInstance.Clear();
        }

        /// <summary>
        /// Computes every agent's new velocity from the positions at the start of the step, then
        /// moves them all, so the order of the agents does not matter.
        /// </summary>
        public void doStep(float _timeStep)
        {
            for (int i = 0; i < _m_agents.Count; i++)
            {
                var agent = _m_agents[i];
                if (agent.removed)
                    continue;
                agent.newVelocity = computeNewVelocity(agent, _timeStep);
            }
            for (int i = 0; i < _m_agents.Count; i++)
            {
                var agent = _m_agents[i];
                if (agent.removed)
                    continue;
                agent.position = agent.position + agent.newVelocity * _timeStep;
            }
        }

        private Vector2 computeNewVelocity(Agent _agent, float _timeStep)
        {
            float maxSpeed = _agent.prefVelocity.abs();
            // An agent with nowhere to go stands, and the others steer round it.
            if (maxSpeed <= 0f)
                return new Vector2(0, 0);

            Vector2 velocity = _agent.prefVelocity;
            for (int j = 0; j < _m_agents.Count; j++)
            {
                var other = _m_agents[j];
                if (other == _agent || other.removed)
                    continue;
                if (_agent.lowSensitive && other.mask != AgentMask.atkHero && other.mask != AgentMask.defHero)
                    continue;

                Vector2 relative = _agent.position - other.position;
                float dist = relative.abs();
                float combined = _agent.radius + other.radius;
                float reach = combined + maxSpeed * timeHorizon;
                if (dist >= reach)
                    continue;

                Vector2 away = dist > 0.0001f ? relative / dist : new Vector2(_agent.instanceId < other.instanceId ? -1f : 1f, 0f);
                if (dist < combined)
                {
                    // Already overlapping: leave the overlap within this step.
                    velocity = velocity + away * ((combined - dist) / _timeStep);
                }
                else
                {
                    // Closing in: turn away the more, the nearer the other agent is.
                    float closing = -(velocity.x * away.x + velocity.y * away.y);
                    if (closing > 0f)
                        velocity = velocity + away * (closing * (reach - dist) / (reach - combined));
                }
            }

            float speed = velocity.abs();
            if (speed > maxSpeed)
                velocity = velocity * (maxSpeed / speed);
            return velocity;
        }

        private Agent find(uint _instanceId)
        {
            int agentNo;
            if (_m_agentNoByInstance.TryGetValue(_instanceId, out agentNo))
                return _m_agents[agentNo];
            return null;
        }
    }
}
