// Part of the Prime31 stand-in (no counterpart in the plug-in): runs the queued login and dialog
// answers on a later frame, from a behaviour made on first use and kept across scene loads.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
    internal class FacebookAnswers : MonoBehaviour
    {
        private static FacebookAnswers runner;
        // Answers queued in the current frame, and those from earlier frames that are due.
        private static readonly List<Action> queued = new List<Action>();
        private static readonly List<Action> due = new List<Action>();

        internal static void Queue(Action answer)
        {
            queued.Add(answer);
            if (!runner)
            {
                GameObject holder = new GameObject("FacebookAnswers");
                DontDestroyOnLoad(holder);
                runner = holder.AddComponent<FacebookAnswers>();
            }
        }

        private void Update()
        {
            Action[] answers = due.ToArray();
            due.Clear();
            foreach (Action answer in answers)
            {
                answer();
            }
        }

        // Whatever was queued up to now answers in the next frame's Update.
        private void LateUpdate()
        {
            due.AddRange(queued);
            queued.Clear();
        }
    }
}
