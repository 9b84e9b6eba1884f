CREATE TABLE IF NOT EXISTS config (key TEXT PRIMARY KEY, value TEXT);
CREATE TABLE IF NOT EXISTS account (id INTEGER PRIMARY KEY AUTOINCREMENT, login TEXT, access_token TEXT, refresh_token TEXT, token_expires_at TEXT, created_at TEXT);
CREATE TABLE IF NOT EXISTS invoice_system (id INTEGER PRIMARY KEY AUTOINCREMENT, type TEXT, address TEXT, login TEXT, password TEXT, name TEXT, version TEXT, company_name TEXT, vat_id TEXT);
CREATE TABLE IF NOT EXISTS courier (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, login TEXT, password TEXT);
CREATE TABLE IF NOT EXISTS shipment (id INTEGER PRIMARY KEY AUTOINCREMENT, allegro_id TEXT, name TEXT, cod INTEGER, delivery_time TEXT, product_code TEXT, product_name TEXT, unit TEXT, vat_rate TEXT);
CREATE TABLE IF NOT EXISTS payment_method (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, type TEXT, payment_form_code TEXT, payment_form_name TEXT);
CREATE TABLE IF NOT EXISTS item (id INTEGER PRIMARY KEY, account_id INTEGER, title TEXT, price REAL, stock INTEGER, stock_at TEXT, stock_synch INTEGER);
CREATE TABLE IF NOT EXISTS item_product (id INTEGER PRIMARY KEY AUTOINCREMENT, item_id INTEGER, product_code TEXT, product_name TEXT, quantity REAL, unit TEXT, price REAL, vat_rate TEXT);
CREATE TABLE IF NOT EXISTS form (id INTEGER PRIMARY KEY AUTOINCREMENT, number TEXT UNIQUE, account_id INTEGER, account_login TEXT, buyer_login TEXT, buyer_email TEXT, buyer_data TEXT, status TEXT, status_at TEXT,
    shipment_id TEXT, shipment_name TEXT, shipment_cost REAL, payment_type TEXT, payment_provider TEXT, payment_status TEXT, amount REAL,
    date_init TEXT, date_recv TEXT, date_cancel TEXT, created_at TEXT, exported_at TEXT, finished_at TEXT, updated_at TEXT, document TEXT,
    shipment_address TEXT, invoice_data TEXT, gd_address TEXT, msg_to_seller TEXT, notice TEXT, message TEXT, order_code TEXT, invoice_number TEXT, checked INTEGER DEFAULT 0);
CREATE TABLE IF NOT EXISTS form_item (id INTEGER PRIMARY KEY AUTOINCREMENT, form_id INTEGER, item_id INTEGER, title TEXT, price REAL, quantity REAL);
CREATE TABLE IF NOT EXISTS queue (id INTEGER PRIMARY KEY AUTOINCREMENT, action TEXT, object1_id TEXT, object2_id TEXT, status TEXT, updated_at TEXT, next_run_at TEXT, message TEXT);
CREATE TABLE IF NOT EXISTS task (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, added_at TEXT, processed_at TEXT, duration INTEGER, status TEXT, message TEXT);
