/*
 * Static logging front end over a platform-specific ILogger created on first use of the class.
 * Messages below the cached threshold are dropped before formatting. Format arguments are applied
 * only when some are given, so a message with braces and no arguments passes through unchanged.
 */
using System;
using RalneVan.Impl;
using UnityEngine;

namespace RalneVan
{
    public static class Log
    {
        private static ILogger _logger;
        private static LogLevel _threshold;
        private static Action<LogLevel> _thresholdChanged;
        
        static Log()
        {
            _logger = ResolveLogger();
            // The cached threshold starts from the platform logger, so the filtering here matches
            // it; without one everything is muted.
            _threshold = _logger == null ? LogLevel.Mute : _logger.GetThreshold();
        }

        public static LogLevel Threshold
        {
            set
            {
                // With no logger the threshold stays Mute and cannot be changed, so every call
                // below returns early and never touches the null logger.
                if (_logger == null) return;
                _threshold = value;
                _logger.SetThreshold(_threshold);
                var handler = _thresholdChanged;
                if (handler != null) handler(value);
            }
        }

        [JetBrains.Annotations.StringFormatMethod("message")]
        public static void D(string message, params object[] args)
        {
            // Levels compare by their numeric order: with threshold Warn (3), D returns here since
            // 3 > 1, while W and E log.
            if (_threshold > LogLevel.Debug) return;
            _logger.Debug(args.Length > 0 ? string.Format(message, args) : message);
        }

        [JetBrains.Annotations.StringFormatMethod("message")]
        public static void W(string message, params object[] args)
        {
            if (_threshold > LogLevel.Warn) return;
            _logger.Warning(args.Length > 0 ? string.Format(message, args) : message);
        }

        [JetBrains.Annotations.StringFormatMethod("message")]
        public static void E(string message, params object[] args)
        {
            if (_threshold > LogLevel.Error) return;
            _logger.Error(args.Length > 0 ? string.Format(message, args) : message);
        }

        [JetBrains.Annotations.StringFormatMethod("message")]
        public static void E(string message, Exception ex, params object[] args)
        {
            if (_threshold > LogLevel.Error) return;
            // The exception text, as produced by its ToString, follows the message on a new line.
            _logger.Error((args.Length > 0 ? string.Format(message, args) : message) + Environment.NewLine + ex);
        }

        private static ILogger ResolveLogger()
        {
            var type = Platform.ResolveClassForPlatform<ILogger>(Application.platform);
            Debug.Log("Logger type: " + (type == null ? "null" : type.FullName));
            if (type == null)
            {
                Debug.LogError("Can't resolve logger type");
                return null;
            }
            // Needs a public parameterless constructor; failures here are reported to the Unity
            // console, since Log itself is not yet usable.
            var logger = Activator.CreateInstance(type) as ILogger;
            if (logger == null)
            {
                Debug.LogError("Can't create instance of logger");
                return null;
            }
            return logger;
        }
    }
}
