using System;
using System.Collections.Generic;
using System.IO;
using GameServer;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>Starts the game as the host does, on a fresh engine and a fresh data folder, with the control
    /// server's stand-in answering on loopback (its date fixed), and keeps what it printed.</summary>
    public abstract class GameTest : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port. Being static, the server starts once and is
        /// shared by every test.
        /// </summary>
        static readonly int ServerPort = Server.Start(0);
        protected readonly List<string> Output = new List<string>();
        readonly string m_DataDir;

        protected GameTest()
        {
            // Each test gets its own data folder, so nothing saved by one test is seen by another.
            m_DataDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_DataDir);
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", m_DataDir);
            EngineLoop.Output = s => { lock (Output) Output.Add(s); };
            Server.Reset();
            Server.Date = new DateTime(2026, 12, 9, 10, 0, 0);
            Scenes.ServerAddress = "http://127.0.0.1:" + ServerPort;
        }

        /// <summary>Starts (or restarts) the game and lets it reach its first screen.</summary>
        protected void StartGame(int frames = 30)
        {
            GameHost.Start();
            GameHost.Frames(frames);
        }

        protected string Show() { return GameHost.Show(); }

        protected static Transform Hero { get { return RoleControl.m_pIns.transform; } }

        // Runs on, jumping over what blocks the hero's lane, as a player does.
        protected void RunOn(float seconds)
        {
            // The loop runs 30 frames a second; a swipe counts as five.
            for (int i = 0; i < seconds * 30; i++)
            {
                bool blocked = false;
                foreach (GameObject g in EngineLoop.AllSceneObjects)
                {
                    Collider c = g.GetComponent<Collider>();
                    if (g.layer != Common.ROAD_BLOCK_COLLIDER || c == null || !c.enabled || !g.activeInHierarchy) continue;
                    float gap = c.bounds.min.z - Hero.position.z;
                    blocked |= Mathf.Abs(c.bounds.center.x - Hero.position.x) < 1f && gap > 2.5f && gap < 6.5f;
                }
                if (blocked && RoleControl.m_pIns.m_characterState != CharacterState.Jumping) { GameHost.Swipe("up"); i += 4; }
                else GameHost.Frames(1);
            }
        }

        protected void Run(params string[] commands) { foreach (string c in commands) Program.Run(c); }

        public void Dispose()
        {
            // This clears the engine's static state, including the physics pairs, before the next
            // test.
            EngineLoop.Reset();
            EngineLoop.Output = Console.WriteLine;
            // A folder that cannot be removed is left behind rather than failing the test.
            try { Directory.Delete(m_DataDir, true); } catch (IOException) { }
        }
    }
}
