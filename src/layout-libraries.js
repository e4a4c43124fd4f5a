// Lays out the client libraries from node_modules under wwwroot/scripts/jquery-ui/development-bundle/,
// by the names that the suppliers page and the layout load (npm's postinstall runs it).
var fs = require("fs");
var path = require("path");

var bundle = path.join(__dirname, "wwwroot", "scripts", "jquery-ui", "development-bundle");

function copy(from, to) {
    var target = path.join(bundle, to);
    fs.mkdirSync(path.dirname(target), { recursive: true });
    // jquery-ui's modules are wrapped for CommonJS: without their require lines they load as plain scripts.
    var text = fs.readFileSync(path.join(__dirname, from), "utf8").replace(/^(var jQuery = )?require\(.*\);$/gm, "");
    fs.writeFileSync(target, text);
}

["core", "widget", "mouse", "draggable", "position", "resizable", "button", "dialog", "autocomplete", "datepicker", "menu", "tabs"].forEach(function (module) {
    copy("node_modules/jquery-ui/" + module + ".js", "jquery.ui." + module + ".js");
});
copy("node_modules/jquery-ui/effect.js", "jquery.effects.core.js");
copy("node_modules/jquery.cookie/jquery.cookie.js", "external/jquery.cookie.js");
copy("../stubs/jquery.bgiframe-2.1.2.js", "external/jquery.bgiframe-2.1.2.js");
copy("node_modules/jquery-ui-datepicker-with-i18n/ui/i18n/jquery.ui.datepicker-en-GB.js", "ui/i18n/jquery.ui.datepicker-en-GB.js");
copy("node_modules/jquery/dist/jquery.js", "jquery.js");
copy("node_modules/free-jqgrid/dist/jquery.jqgrid.src.js", "jquery.jqgrid.src.js");
copy("node_modules/free-jqgrid/dist/css/ui.jqgrid.css", "ui.jqgrid.css");
fs.cpSync(path.join(__dirname, "node_modules/jquery-ui/themes/base"), path.join(bundle, "themes/base"), { recursive: true });
