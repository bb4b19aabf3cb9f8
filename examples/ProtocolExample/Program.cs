/*
 * Round-trips one client-to-server message and one server-to-client message through
 * ProtocolSerializer and prints the result. Each part encodes a message to bytes, decodes it with
 * the decoder for its direction, and casts the result back to the concrete type it was built from.
 */
using System;
using System.Collections.Generic;
using Vanguard.Shared.Protocol;

// Client to server: an attack intent.
var intentBytes = ProtocolSerializer.Encode(new ClientIntent
{
    IntentId = "intent-1",
    BasedOnSeq = 41,
    Intent = new AttackIntent { AttackerSlot = 0, TargetSlot = 2, BoosterSlot = 3 },
});
// Both casts assume the decoded value is a ClientIntent whose Intent is an AttackIntent; any other
// runtime type makes them throw InvalidCastException.
var intent = (ClientIntent)ProtocolSerializer.DecodeClient(intentBytes);
var attack = (AttackIntent)intent.Intent;
Console.WriteLine($"ClientIntent {intent.IntentId} based on {intent.BasedOnSeq}: " +
    $"attack from {attack.AttackerSlot} to {attack.TargetSlot}, booster {attack.BoosterSlot} ({intentBytes.Length} bytes)");

// Server to client: two events.
var eventsBytes = ProtocolSerializer.Encode(new ServerEvents
{
    FromSeq = 41,
    ToSeq = 43,
    Events = new List<EventEnvelope>
    {
        new() { Seq = 42, Event = new AttackDeclaredView { Player = 0, AttackerSlot = 0, TargetSlot = 2 } },
        new() { Seq = 43, Event = new DamageTakenView { Player = 1, Amount = 1, Total = 4 } },
    },
});
var events = (ServerEvents)ProtocolSerializer.DecodeServer(eventsBytes);
// The interval is printed open at FromSeq and closed at ToSeq: 41 and 43 cover the envelopes
// numbered 42 and 43.
Console.WriteLine($"ServerEvents ({events.FromSeq}, {events.ToSeq}] ({eventsBytes.Length} bytes):");
foreach (var envelope in events.Events)
{
    // Any event type not listed here prints as unknown.
    var details = envelope.Event switch
    {
        AttackDeclaredView a => $"player {a.Player} attacks slot {a.TargetSlot} from slot {a.AttackerSlot}",
        DamageTakenView d => $"player {d.Player} takes {d.Amount} damage, {d.Total} in all",
        _ => "unknown event",
    };
    Console.WriteLine($"  #{envelope.Seq} {envelope.Event.GetType().Name}: {details}");
}
