using System.Collections.Generic;
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class BootTests
    {
        [Fact]
        public void BootObjectReportsErrorsAndOutlivesALevelLoad()
        {
            GameObject boot = new GameObject("Main");
            boot.AddComponent<Dalmedex.NX.Main>().enabled = false;
            GameObject levelObject = new GameObject("Level object");
            List<string> reported = new List<string>();
            ClientErrorManager.Instance.SetHandLogFunc((condition, stackTrace, type) => reported.Add(type + ":" + condition));

            Debug.Log("fine");
            Debug.LogError("broken");
            Application.LoadLevel("Next");
            Engine.RunFrame(0.02f);

            Assert.Contains("Error:broken", reported);
            Assert.DoesNotContain("Log:fine", reported);
            Assert.True(boot);
            Assert.False(levelObject);
            ClientErrorManager.Instance.SetHandLogFunc(null);
            Object.Destroy(boot);
        }
    }
}
