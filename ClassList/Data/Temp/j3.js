// Page script of the web screens (j3.js; j4.js for the FP4 pages). Plainest working form:
// navigation, key checks of the entry fields, and each changed value or pressed button sent
// to the panel's web server as a GET of the screen's tag file (xmlName) with the control id,
// the value and the session id (request form is a guess; the answer is not read).
function NavigateToPage(o) {
    if (o != null) {
        parent.GObjReq = null;
        parent.frames[2].location.href = o.name + "?SID=" + parent.GSID;
    }
    return true;
}
function SendValue(id, val) {
    if (typeof xmlName == "undefined") return;
    var r = new XMLHttpRequest();
    r.open("GET", xmlName + "?SID=" + parent.GSID + "&ID=" + id + "&VAL=" + encodeURIComponent(val), true);
    r.send(null);
}
var GEditing = null;
function OnFocusCntrl(o) { GEditing = o.id; }
function onTextSelected(o) { GEditing = o.id; }
function OnChangeCntrl(o) { GEditing = null; SendValue(o.id, o.value); }
function OnSetButton(o) { SendValue(o.id, o.getAttribute("data-val")); }
function KeyOf(e) { return e.which || e.keyCode; }
function DataEntryValidate(o, e) {
    if (KeyOf(e) == 13) { o.blur(); return false; }
    return /[0-9.+\-a-fA-F]/.test(String.fromCharCode(KeyOf(e)));
}
function CoilDataEntryValidate(o, e) {
    if (KeyOf(e) == 13) { o.blur(); return false; }
    return true;
}
function isNumberInRange(o, e) {
    o.style.color = isNaN(Number(o.value)) ? "red" : "";
    return true;
}
